/*
 * Reads the parent plot of a set of grid lines as an IPlot (null if it is not one), and reads
 * their line type cast to TGridLineType.
 */
namespace SCH
{
	public static class IGridLinesHelper
	{
		public static IPlot GetProperty_ParentPlot
		(
			this IGridLines gridlinesIntf
		) 
		{
			return (gridlinesIntf.Internal_GetProperty_ParentPlot() as IPlot);
		}

		public static TGridLineType GetProperty_GridLineType
		(
			this IGridLines gridlinesIntf
		) 
		{
			return (TGridLineType)(gridlinesIntf.Internal_GetProperty_GridLineType());
		}
	}
}
