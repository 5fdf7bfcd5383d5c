/*
 * Adds two read accessors to IGridLines. The owning plot is narrowed to IPlot or null, and the
 * line type is cast from int to TGridLineType without a range check.
 */
namespace SCH
{
    public static class IGridLinesHelper
    {
        public static IPlot GetProperty_ParentPlot(this IGridLines gridlinesIntf)
        {
            object dispatchResult = gridlinesIntf.Internal_GetProperty_ParentPlot();
            return dispatchResult as SCH.IPlot;
        }

        public static SCH.TGridLineType GetProperty_GridLineType(this IGridLines gridlinesIntf)
        {
            int dispatchResult = gridlinesIntf.Internal_GetProperty_GridLineType();
            return (TGridLineType)dispatchResult;
        }
    }
}
