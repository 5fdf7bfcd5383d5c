/*
 * Returns the wave a label belongs to, narrowed to IPlottedWave or null.
 */
namespace SCH
{
    public static class IWaveLabelHelper
    {
        public static IPlottedWave GetProperty_ParentWave(this IWaveLabel wavelabelIntf)
        {
            object dispatchResult = wavelabelIntf.Internal_GetProperty_ParentWave();
            return dispatchResult as SCH.IPlottedWave;
        }
    }
}
