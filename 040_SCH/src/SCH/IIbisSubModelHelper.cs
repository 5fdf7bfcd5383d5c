namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS sub model data</summary>
public static class IIbisSubModelHelper
{
    /// <summary>Calls through to IIbisSubModel::GetSubModelType to return it as an TIbisSubModelType.</summary>
    public static TIbisSubModelType GetSubModelType(this IIbisSubModel ibissubmodelIntf)
    {
        // The enum cast passes undefined numbers through unchanged.
        return (TIbisSubModelType)ibissubmodelIntf.Internal_GetSubModelType();
    }
    /// <summary>Calls through to IIbisSubModel::GetPulldown to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetPulldown(this IIbisSubModel ibissubmodelIntf)
    {
        // Each curve getter here returns null when the object is not an IIbisCurve.
        return ibissubmodelIntf.Internal_GetPulldown() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisSubModel::GetPullup to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetPullup(this IIbisSubModel ibissubmodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibissubmodelIntf.Internal_GetPullup() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisSubModel::GetGndClamp to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetGndClamp(this IIbisSubModel ibissubmodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibissubmodelIntf.Internal_GetGndClamp() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisSubModel::GetPowerClamp to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetPowerClamp(this IIbisSubModel ibissubmodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibissubmodelIntf.Internal_GetPowerClamp() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisSubModel::GetRamp to return it as an IIbisRamp.</summary>
    public static IIbisRamp GetRamp(this IIbisSubModel ibissubmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisRamp.
        return ibissubmodelIntf.Internal_GetRamp() as IIbisRamp;
    }
    /// <summary>Calls through to IIbisSubModel::GetRising to return it as an IIbisWaveform.</summary>
    public static IIbisWaveform GetRising(this IIbisSubModel ibissubmodelIntf)
    {
        // A single waveform is returned here, unlike the list returned by the model getter of the
        // same name.
        return ibissubmodelIntf.Internal_GetRising() as IIbisWaveform;
    }
    /// <summary>Calls through to IIbisSubModel::GetFalling to return it as an IIbisWaveform.</summary>
    public static IIbisWaveform GetFalling(this IIbisSubModel ibissubmodelIntf)
    {
        // A single waveform is returned here, unlike the list returned by the model getter of the
        // same name.
        return ibissubmodelIntf.Internal_GetFalling() as IIbisWaveform;
    }
    /// <summary>Calls through to IIbisSubModel::GetGNDPulse to return it as an IIbisWaveform.</summary>
    public static IIbisWaveform GetGNDPulse(this IIbisSubModel ibissubmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisWaveform.
        return ibissubmodelIntf.Internal_GetGNDPulse() as IIbisWaveform;
    }
    /// <summary>Calls through to IIbisSubModel::GetPOWERPulse to return it as an IIbisWaveform.</summary>
    public static IIbisWaveform GetPOWERPulse(this IIbisSubModel ibissubmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisWaveform.
        return ibissubmodelIntf.Internal_GetPOWERPulse() as IIbisWaveform;
    }
    /// <summary>Calls through to IIbisSubModel::GetSubModelSpec to return it as an IIbisSubModelSpec.</summary>
    public static IIbisSubModelSpec GetSubModelSpec(this IIbisSubModel ibissubmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisSubModelSpec.
        return ibissubmodelIntf.Internal_GetSubModelSpec() as IIbisSubModelSpec;
    }
}
