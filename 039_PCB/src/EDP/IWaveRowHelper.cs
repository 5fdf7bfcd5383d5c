/*
 * Extension on IWaveRow that returns its signal as an IWaveSignal, or null when the returned
 * object is not an IWaveSignal.
 */
using System;

namespace EDP
{   
    public static class IWaveRowHelper
    {
        public static IWaveSignal GetProperty_SignalInterface(this IWaveRow waverowIntf)
        {
            System.Object GetProperty_SignalInterface_result = waverowIntf.Internal_GetProperty_SignalInterface();
            return GetProperty_SignalInterface_result as IWaveSignal;
        }


    }
}
