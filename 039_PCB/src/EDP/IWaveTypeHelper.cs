/*
 * Extension on IWaveType that passes a type name to Internal_SetArraySubTypeBase and returns the
 * result as an IWaveType, or null for any other type.
 */
using System;

namespace EDP
{   
    public static class IWaveTypeHelper
    {
        public static IWaveType SetArraySubTypeBase(this IWaveType wavetypeIntf, string argTypeName)
        {
            System.Object SetArraySubTypeBase_result = wavetypeIntf.Internal_SetArraySubTypeBase(argTypeName);
            return SetArraySubTypeBase_result as IWaveType;
        }


    }
}
