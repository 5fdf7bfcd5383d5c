/*
 * Reads a selection button's parent plot as an IPlot, or null.
 */
namespace SCH
{
	public static class ISelectionButtonHelper
	{
		public static IPlot GetProperty_ParentPlot
		(
			this ISelectionButton selectionbuttonIntf
		) 
		{
			return (selectionbuttonIntf.Internal_GetProperty_ParentPlot() as IPlot);
		}
	}
}
