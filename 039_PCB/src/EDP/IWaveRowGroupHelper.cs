/*
 * Extension on IWaveRowGroup that returns the row at an index as an IWaveRow, or null if the
 * returned object is not one.
 */
using System;

namespace EDP
{   
    public static class IWaveRowGroupHelper
    {
        public static IWaveRow GetProperty_Row(this IWaveRowGroup waverowgroupIntf, int argIndex)
        {
            System.Object GetProperty_Row_result = waverowgroupIntf.Internal_GetProperty_Row(argIndex);
            return GetProperty_Row_result as IWaveRow;
        }


    }
}
