/*
 * Gives a wave legend its parent plot and its up and down scroll arrows as typed interfaces, or
 * null on a mismatch.
 */
namespace SCH
{
    public static class IWaveLegendHelper
    {
        public static IPlot GetProperty_ParentPlot(this IWaveLegend wavelegendIntf)
        {
            object dispatchResult = wavelegendIntf.Internal_GetProperty_ParentPlot();
            return dispatchResult as SCH.IPlot;
        }

        public static IScrollArrow GetProperty_UpArrow(this IWaveLegend wavelegendIntf)
        {
            object dispatchResult = wavelegendIntf.Internal_GetProperty_UpArrow();
            return dispatchResult as SCH.IScrollArrow;
        }

        public static IScrollArrow GetProperty_DownArrow(this IWaveLegend wavelegendIntf)
        {
            object dispatchResult = wavelegendIntf.Internal_GetProperty_DownArrow();
            return dispatchResult as SCH.IScrollArrow;
        }

        /// <summary>
        /// The list is widened to object, and the count comes from the legend. A list from
        /// IPlot.GetFullWaveList has the matching type.
        /// </summary>
        public static int GetVisibleWavesCount(this IWaveLegend wavelegendIntf, SCH.IPlottedWaveList argWavesList)
        {
            object argWavesList_COM = (object)argWavesList;
            int dispatchResult = wavelegendIntf.GetVisibleWavesCount(argWavesList_COM);
            return (int)dispatchResult;
        }
    }
}
