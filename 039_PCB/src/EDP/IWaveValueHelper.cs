/*
 * Extension methods on IWaveValue. One reads a sub-value by index as an IWaveValue, giving null
 * for other types, and the other sets a logical state and a signal strength, passed down as Int32
 * values.
 */
using System;

namespace EDP
{   
    public static class IWaveValueHelper
    {
        public static IWaveValue GetValue(this IWaveValue wavevalueIntf, int argIndex)
        {
            System.Object GetValue_result = wavevalueIntf.Internal_GetValue(argIndex);
            return GetValue_result as IWaveValue;
        }

        public static void SetValueCUPL(this IWaveValue wavevalueIntf, TLogicalState argState, TSignalStrength argStrength)
        {
            Int32 argState_ = (System.Int32)argState;
            Int32 argStrength_ = (System.Int32)argStrength;
            wavevalueIntf.SetValueCUPL(argState_, argStrength_);
        }


    }
}
