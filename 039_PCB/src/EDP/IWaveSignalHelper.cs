/*
 * Extension methods on IWaveSignal. Two getters cast Internal_ results to IWaveSignal or
 * IWaveTransition, and two setters pass their enum arguments down as Int32 values.
 */
using System;

namespace EDP
{   
    public static class IWaveSignalHelper
    {
        public static IWaveSignal GetElement(this IWaveSignal wavesignalIntf, int argIndex)
        {
            System.Object GetElement_result = wavesignalIntf.Internal_GetElement(argIndex);
            return GetElement_result as IWaveSignal;
        }

        /// <summary>
        /// The time is passed through as a double without rounding, and a null or
        /// non-IWaveTransition result comes back as null.
        /// </summary>
        public static IWaveTransition GetTransition(this IWaveSignal wavesignalIntf, double argTime)
        {
            System.Object GetTransition_result = wavesignalIntf.Internal_GetTransition(argTime);
            return GetTransition_result as IWaveTransition;
        }

        public static void SetTransition(this IWaveSignal wavesignalIntf, double argTime, TLogicalState argState, TSignalStrength argStrength)
        {
            // State and strength are cast to their underlying integers, so enum values with no
            // named member are passed on as they are.
            Int32 argState_ = (System.Int32)argState;
            Int32 argStrength_ = (System.Int32)argStrength;
            wavesignalIntf.SetTransition(argTime, argState_, argStrength_);
        }

        public static void SetFormatAndRadix(this IWaveSignal wavesignalIntf, TWaveFormat argFormat, TWaveRadix argRadix)
        {
            Int32 argFormat_ = (System.Int32)argFormat;
            Int32 argRadix_ = (System.Int32)argRadix;
            wavesignalIntf.SetFormatAndRadix(argFormat_, argRadix_);
        }


    }
}
