/*
 * Reads a plot title's parent plot as an IPlot, or null.
 */
namespace SCH
{
	public static class IPlotTitleHelper
	{
		public static IPlot GetProperty_ParentPlot
		(
			this IPlotTitle plottitleIntf
		) 
		{
			return (plottitleIntf.Internal_GetProperty_ParentPlot() as IPlot);
		}
	}
}
