namespace SCH;

/// <summary>Helper class to provide access to IBIS waveforms</summary>
public static class IIbisWaveformListHelper
{
    /// <summary>Calls through to IIbisWaveformList::GetWaveform to return it as an IIbisWaveform.</summary>
    /// <param name="argIndex">Index of the Waveform</param>
    public static IIbisWaveform GetWaveform(this IIbisWaveformList ibiswaveformlistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a non-IIbisWaveform element comes back as null.
        return ibiswaveformlistIntf.Internal_GetWaveform(argIndex) as IIbisWaveform;
    }
}
