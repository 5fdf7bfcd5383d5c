/*
 * Reads the plot at an index from a plot list as an IPlot, or null.
 */
namespace SCH
{
	public static class IPlotListHelper
	{
		public static IPlot GetProperty_Plot
		(
			this IPlotList plotlistIntf,
			int argIndex
		) 
		{
			return (plotlistIntf.Internal_GetProperty_Plot(argIndex) as IPlot);
		}
	}
}
