/*
 * Fetches a wave from an IPlottedWaveList by index. The index is not checked, and the result is
 * narrowed to IPlottedWave or null.
 */
namespace SCH
{
    public static class IPlottedWaveListHelper
    {
        public static IPlottedWave GetProperty_PlottedWave(this IPlottedWaveList plottedwavelistIntf, int argIndex)
        {
            object dispatchResult = plottedwavelistIntf.Internal_GetProperty_PlottedWave(argIndex);
            return dispatchResult as SCH.IPlottedWave;
        }
    }
}
