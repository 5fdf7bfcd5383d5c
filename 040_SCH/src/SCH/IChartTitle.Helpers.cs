/*
 * Reads a chart title's parent as an IChart, giving null when it is not one.
 */
namespace SCH
{
	public static class IChartTitleHelper
	{
		public static IChart GetProperty_ParentChart
		(
			this IChartTitle charttitleIntf
		) 
		{
			return (charttitleIntf.Internal_GetProperty_ParentChart() as IChart);
		}
	}
}
