/*
 * Reads and writes a plotted wave's colour as a plain int, fetches its label and makes copies.
 * Object results are narrowed with as, so a mismatch gives null.
 */
namespace SCH
{
    public static class IPlottedWaveHelper
    {
        /// <summary>
        /// The colour int passes through unchanged both ways, since the casts are identity
        /// conversions.
        /// </summary>
        public static int GetProperty_Color(this IPlottedWave plottedwaveIntf)
        {
            int dispatchResult = plottedwaveIntf.Internal_GetProperty_Color();
            return (int)dispatchResult;
        }

        public static void SetProperty_Color(this IPlottedWave plottedwaveIntf, int argValue)
        {
            int argValue_COM = (int)argValue;
            plottedwaveIntf.SetProperty_Color(argValue_COM);
        }

        public static IWaveLabel GetProperty_WaveLabel(this IPlottedWave plottedwaveIntf)
        {
            object dispatchResult = plottedwaveIntf.Internal_GetProperty_WaveLabel();
            return dispatchResult as SCH.IWaveLabel;
        }

        public static IPlottedWave Replicate(this IPlottedWave plottedwaveIntf)
        {
            object dispatchResult = plottedwaveIntf.Internal_Replicate();
            return dispatchResult as SCH.IPlottedWave;
        }

        /// <summary>
        /// The source list is widened to object and handed to the wave. Nothing is returned.
        /// </summary>
        public static void CreateSourceList(this IPlottedWave plottedwaveIntf, SCH.ISourceWaveList argSourceList)
        {
            object argSourceList_COM = (object)argSourceList;
            plottedwaveIntf.CreateSourceList(argSourceList_COM);
        }
    }
}
