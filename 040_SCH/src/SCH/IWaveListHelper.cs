/*
 * Fetches the wave at an index as IWave, or null when the object is of another type.
 */
using DXP;

namespace SCH
{
    public static class IWaveListHelper
    {
        public static IWave GetProperty_Wave(this IWaveList wavelistIntf, int argIndex)
        {
            return wavelistIntf.Internal_GetProperty_Wave(argIndex) as IWave;
        }

    }
}
