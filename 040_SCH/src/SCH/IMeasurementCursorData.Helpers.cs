/*
 * Reads the parent plot of measurement cursor data as an IPlot, or null.
 */
namespace SCH
{
	public static class IMeasurementCursorDataHelper
	{
		public static IPlot GetProperty_ParentPlot
		(
			this IMeasurementCursorData measurementcursordataIntf
		) 
		{
			return (measurementcursordataIntf.Internal_GetProperty_ParentPlot() as IPlot);
		}
	}
}
