/*
 * Reads a grid area's parent plot as an IPlot, or null.
 */
namespace SCH
{
	public static class IGridAreaHelper
	{
		public static IPlot GetProperty_ParentPlot
		(
			this IGridArea gridareaIntf
		) 
		{
			return (gridareaIntf.Internal_GetProperty_ParentPlot() as IPlot);
		}
	}
}
