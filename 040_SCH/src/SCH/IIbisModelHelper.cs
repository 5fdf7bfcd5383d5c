namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS settings</summary>
public static class IIbisModelHelper
{
    /// <summary>Calls through to IIbisModel::GetModelType to return it as an TIbisModelType.</summary>
    public static TIbisModelType GetModelType(this IIbisModel ibismodelIntf)
    {
        // The enum cast does not validate the value, and the same holds for polarity and enable
        // below.
        return (TIbisModelType)ibismodelIntf.Internal_GetModelType();
    }
    /// <summary>Calls through to IIbisModel::GetModelPolarity to return it as an TIbisModelPolarity.</summary>
    public static TIbisModelPolarity GetModelPolarity(this IIbisModel ibismodelIntf)
    {
        // The enum cast passes undefined numbers through unchanged.
        return (TIbisModelPolarity)ibismodelIntf.Internal_GetModelPolarity();
    }
    /// <summary>Calls through to IIbisModel::GetModelEnable to return it as an TIbisModelEnable.</summary>
    public static TIbisModelEnable GetModelEnable(this IIbisModel ibismodelIntf)
    {
        // The enum cast passes undefined numbers through unchanged.
        return (TIbisModelEnable)ibismodelIntf.Internal_GetModelEnable();
    }
    /// <summary>Calls through to IIbisModel::GetCComp to return it as an IIbisRange.</summary>
    public static IIbisRange GetCComp(this IIbisModel ibismodelIntf)
    {
        // Each range getter in this class returns null when the object is not an IIbisRange.
        // Callers should check every result.
        return ibismodelIntf.Internal_GetCComp() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetCCompPullup to return it as an IIbisRange.</summary>
    public static IIbisRange GetCCompPullup(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetCCompPullup() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetCCompPulldown to return it as an IIbisRange.</summary>
    public static IIbisRange GetCCompPulldown(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetCCompPulldown() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetCCompPowerClamp to return it as an IIbisRange.</summary>
    public static IIbisRange GetCCompPowerClamp(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetCCompPowerClamp() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetCCompGndClamp to return it as an IIbisRange.</summary>
    public static IIbisRange GetCCompGndClamp(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetCCompGndClamp() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetTempRange to return it as an IIbisRange.</summary>
    public static IIbisRange GetTempRange(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetTempRange() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetVoltageRange to return it as an IIbisRange.</summary>
    public static IIbisRange GetVoltageRange(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetVoltageRange() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetPullupRef to return it as an IIbisRange.</summary>
    public static IIbisRange GetPullupRef(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetPullupRef() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetPulldownRef to return it as an IIbisRange.</summary>
    public static IIbisRange GetPulldownRef(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetPulldownRef() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetPowerClampRef to return it as an IIbisRange.</summary>
    public static IIbisRange GetPowerClampRef(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetPowerClampRef() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetGndClampRef to return it as an IIbisRange.</summary>
    public static IIbisRange GetGndClampRef(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetGndClampRef() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetExternalRef to return it as an IIbisRange.</summary>
    public static IIbisRange GetExternalRef(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetExternalRef() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetCCompCorner to return it as an IIbisCCompCorner.</summary>
    public static IIbisCCompCorner GetCCompCorner(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisCCompCorner.
        return ibismodelIntf.Internal_GetCCompCorner() as IIbisCCompCorner;
    }
    /// <summary>Calls through to IIbisModel::GetTTgnd to return it as an IIbisRange.</summary>
    public static IIbisRange GetTTgnd(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetTTgnd() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetTTpower to return it as an IIbisRange.</summary>
    public static IIbisRange GetTTpower(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetTTpower() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetDrvshModels to return it as an IIbisDriverScheduleModelList.</summary>
    public static IIbisDriverScheduleModelList GetDrvshModels(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisDriverScheduleModelList.
        return ibismodelIntf.Internal_GetDrvshModels() as IIbisDriverScheduleModelList;
    }
    /// <summary>Calls through to IIbisModel::GetModelSpec to return it as an IIbisModelSpec.</summary>
    public static IIbisModelSpec GetModelSpec(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisModelSpec.
        return ibismodelIntf.Internal_GetModelSpec() as IIbisModelSpec;
    }
    /// <summary>Calls through to IIbisModel::GetReceiverThresholds to return it as an IIbisReceiverThresholds.</summary>
    public static IIbisReceiverThresholds GetReceiverThresholds(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisReceiverThresholds.
        return ibismodelIntf.Internal_GetReceiverThresholds() as IIbisReceiverThresholds;
    }
    /// <summary>Calls through to IIbisModel::GetOn to return it as an IIbisSwitchInfo.</summary>
    public static IIbisSwitchInfo GetOn(this IIbisModel ibismodelIntf)
    {
        // The on and off states are separate objects of the same type, and either may be null.
        return ibismodelIntf.Internal_GetOn() as IIbisSwitchInfo;
    }
    /// <summary>Calls through to IIbisModel::GetOff to return it as an IIbisSwitchInfo.</summary>
    public static IIbisSwitchInfo GetOff(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisSwitchInfo.
        return ibismodelIntf.Internal_GetOff() as IIbisSwitchInfo;
    }
    /// <summary>Calls through to IIbisModel::GetSubModelList to return it as an IIbisAddSubModelList.</summary>
    public static IIbisAddSubModelList GetSubModelList(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisAddSubModelList.
        return ibismodelIntf.Internal_GetSubModelList() as IIbisAddSubModelList;
    }
    /// <summary>Calls through to IIbisModel::GetPulldown to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetPulldown(this IIbisModel ibismodelIntf)
    {
        // Each curve getter returns null when the object is not an IIbisCurve.
        return ibismodelIntf.Internal_GetPulldown() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisModel::GetPullup to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetPullup(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetPullup() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisModel::GetGndClamp to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetGndClamp(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetGndClamp() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisModel::GetPowerClamp to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetPowerClamp(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetPowerClamp() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisModel::GetRgnd to return it as an IIbisRange.</summary>
    public static IIbisRange GetRgnd(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetRgnd() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetRpower to return it as an IIbisRange.</summary>
    public static IIbisRange GetRpower(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetRpower() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetRac to return it as an IIbisRange.</summary>
    public static IIbisRange GetRac(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetRac() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetCac to return it as an IIbisRange.</summary>
    public static IIbisRange GetCac(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetCac() as IIbisRange;
    }
    /// <summary>Calls through to IIbisModel::GetRamp to return it as an IIbisRamp.</summary>
    public static IIbisRamp GetRamp(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisRamp.
        return ibismodelIntf.Internal_GetRamp() as IIbisRamp;
    }
    /// <summary>Calls through to IIbisModel::GetRising to return it as an IIbisWaveformList.</summary>
    public static IIbisWaveformList GetRising(this IIbisModel ibismodelIntf)
    {
        // The model returns a waveform list here, whereas the sub-model getter of the same name
        // returns a single waveform.
        return ibismodelIntf.Internal_GetRising() as IIbisWaveformList;
    }
    /// <summary>Calls through to IIbisModel::GetFalling to return it as an IIbisWaveformList.</summary>
    public static IIbisWaveformList GetFalling(this IIbisModel ibismodelIntf)
    {
        // The model returns a waveform list here, whereas the sub-model getter of the same name
        // returns a single waveform.
        return ibismodelIntf.Internal_GetFalling() as IIbisWaveformList;
    }
    /// <summary>Calls through to IIbisModel::GetExternalModel to return it as an IIbisExternalModel.</summary>
    public static IIbisExternalModel GetExternalModel(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisExternalModel.
        return ibismodelIntf.Internal_GetExternalModel() as IIbisExternalModel;
    }
    /// <summary>Calls through to IIbisModel::GetAlgorithmicModel to return it as an IIbisAlgorithmicModel.</summary>
    public static IIbisAlgorithmicModel GetAlgorithmicModel(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisAlgorithmicModel.
        return ibismodelIntf.Internal_GetAlgorithmicModel() as IIbisAlgorithmicModel;
    }
    /// <summary>Calls through to IIbisModel::GetIssoPu to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetIssoPu(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetIssoPu() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisModel::GetIssoPd to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetIssoPd(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibismodelIntf.Internal_GetIssoPd() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisModel::GetModelEmi to return it as an IIbisModelEmi.</summary>
    public static IIbisModelEmi GetModelEmi(this IIbisModel ibismodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisModelEmi.
        return ibismodelIntf.Internal_GetModelEmi() as IIbisModelEmi;
    }
    /// <summary>Calls through to IIbisModel::GetUsage to return it as an TIbisModelUsage.</summary>
    public static TIbisModelUsage GetUsage(this IIbisModel ibismodelIntf)
    {
        // The enum cast passes undefined numbers through unchanged.
        return (TIbisModelUsage)ibismodelIntf.Internal_GetUsage();
    }
    /// <summary>Calls through to IIbisModel::GetVinlStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetVinlStatus(this IIbisModel ibismodelIntf)
    {
        // Each status cast below is unvalidated, so unknown numbers pass through as unnamed
        // TIbisNumStatus values.
        return (TIbisNumStatus)ibismodelIntf.Internal_GetVinlStatus();
    }
    /// <summary>Calls through to IIbisModel::GetVinhStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetVinhStatus(this IIbisModel ibismodelIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibismodelIntf.Internal_GetVinhStatus();
    }
    /// <summary>Calls through to IIbisModel::GetVmeasStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetVmeasStatus(this IIbisModel ibismodelIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibismodelIntf.Internal_GetVmeasStatus();
    }
    /// <summary>Calls through to IIbisModel::GetCrefStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetCrefStatus(this IIbisModel ibismodelIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibismodelIntf.Internal_GetCrefStatus();
    }
    /// <summary>Calls through to IIbisModel::GetRrefStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetRrefStatus(this IIbisModel ibismodelIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibismodelIntf.Internal_GetRrefStatus();
    }
    /// <summary>Calls through to IIbisModel::GetVrefStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetVrefStatus(this IIbisModel ibismodelIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibismodelIntf.Internal_GetVrefStatus();
    }
    /// <summary>Calls through to IIbisModel::GetCrefDiffStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetCrefDiffStatus(this IIbisModel ibismodelIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibismodelIntf.Internal_GetCrefDiffStatus();
    }
    /// <summary>Calls through to IIbisModel::GetRrefDiffStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetRrefDiffStatus(this IIbisModel ibismodelIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibismodelIntf.Internal_GetRrefDiffStatus();
    }
}
