/*
 * Extension on IWaveTransition that returns its value as an IWaveValue, or null if the result is
 * of another type.
 */
using System;

namespace EDP
{   
    public static class IWaveTransitionHelper
    {
        public static IWaveValue GetValue(this IWaveTransition wavetransitionIntf)
        {
            System.Object GetValue_result = wavetransitionIntf.Internal_GetValue();
            return GetValue_result as IWaveValue;
        }


    }
}
