namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS waveforms</summary>
public static class IIbisWaveformHelper
{
    /// <summary>Calls through to IIbisWaveform::GetTrng to return it as an IIbisRangePList.</summary>
    public static IIbisRangePList GetTrng(this IIbisWaveform ibiswaveformIntf)
    {
        // The as-cast yields null if the object is not an IIbisRangePList.
        return ibiswaveformIntf.Internal_GetTrng() as IIbisRangePList;
    }
    /// <summary>Calls through to IIbisWaveform::GetCompositeCurrent to return it as an IIbisWaveformList.</summary>
    public static IIbisWaveformList GetCompositeCurrent(this IIbisWaveform ibiswaveformIntf)
    {
        // A list is returned rather than a single waveform; a type mismatch gives null.
        return ibiswaveformIntf.Internal_GetCompositeCurrent() as IIbisWaveformList;
    }
    /// <summary>Calls through to IIbisWaveform::GetR_fixtureStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetR_fixtureStatus(this IIbisWaveform ibiswaveformIntf)
    {
        // The enum cast is not validated; each fixture and DUT status below follows the same rule.
        return (TIbisNumStatus)ibiswaveformIntf.Internal_GetR_fixtureStatus();
    }
    /// <summary>Calls through to IIbisWaveform::GetV_fixtureStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetV_fixtureStatus(this IIbisWaveform ibiswaveformIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibiswaveformIntf.Internal_GetV_fixtureStatus();
    }
    /// <summary>Calls through to IIbisWaveform::GetV_fixture_minStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetV_fixture_minStatus(this IIbisWaveform ibiswaveformIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibiswaveformIntf.Internal_GetV_fixture_minStatus();
    }
    /// <summary>Calls through to IIbisWaveform::GetV_fixture_maxStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetV_fixture_maxStatus(this IIbisWaveform ibiswaveformIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibiswaveformIntf.Internal_GetV_fixture_maxStatus();
    }
    /// <summary>Calls through to IIbisWaveform::GetC_fixtureStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetC_fixtureStatus(this IIbisWaveform ibiswaveformIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibiswaveformIntf.Internal_GetC_fixtureStatus();
    }
    /// <summary>Calls through to IIbisWaveform::GetL_fixtureStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetL_fixtureStatus(this IIbisWaveform ibiswaveformIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibiswaveformIntf.Internal_GetL_fixtureStatus();
    }
    /// <summary>Calls through to IIbisWaveform::GetR_dutStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetR_dutStatus(this IIbisWaveform ibiswaveformIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibiswaveformIntf.Internal_GetR_dutStatus();
    }
    /// <summary>Calls through to IIbisWaveform::GetL_dutStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetL_dutStatus(this IIbisWaveform ibiswaveformIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibiswaveformIntf.Internal_GetL_dutStatus();
    }
    /// <summary>Calls through to IIbisWaveform::GetC_dutStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetC_dutStatus(this IIbisWaveform ibiswaveformIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibiswaveformIntf.Internal_GetC_dutStatus();
    }
}
