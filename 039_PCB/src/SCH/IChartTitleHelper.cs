/*
 * Gets a chart title's parent chart as IChart; the as cast yields null for any object of another
 * type.
 */
namespace SCH
{
   public static class IChartTitleHelper
   {
      public static SCH.IChart GetProperty_ParentChart(this IChartTitle charttitleIntf)
      {
         object retVal = charttitleIntf.Internal_GetProperty_ParentChart();

         return retVal as SCH.IChart;
      }
   }
}
