/*
 * Adds typed helpers to a wave legend: its parent plot and its up and down scroll arrows are
 * as-cast, which gives null on a mismatch. GetVisibleWavesCount passes a wave list through and
 * returns the legend's count unchanged.
 */
namespace SCH
{
	public static class IWaveLegendHelper
	{
		public static IPlot GetProperty_ParentPlot
		(
			this IWaveLegend wavelegendIntf
		) 
		{
			return (wavelegendIntf.Internal_GetProperty_ParentPlot() as IPlot);
		}

		public static IScrollArrow GetProperty_UpArrow
		(
			this IWaveLegend wavelegendIntf
		) 
		{
			return (wavelegendIntf.Internal_GetProperty_UpArrow() as IScrollArrow);
		}

		public static IScrollArrow GetProperty_DownArrow
		(
			this IWaveLegend wavelegendIntf
		) 
		{
			return (wavelegendIntf.Internal_GetProperty_DownArrow() as IScrollArrow);
		}

		public static int GetVisibleWavesCount
		(
			this IWaveLegend wavelegendIntf,
			IPlottedWaveList argWavesList
		) 
		{
			return (wavelegendIntf.GetVisibleWavesCount(argWavesList));
		}
	}
}
