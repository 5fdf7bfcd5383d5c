/*
 * Gets a plot title's parent plot as IPlot, or null if the returned object is not an IPlot.
 */
namespace SCH
{
   public static class IPlotTitleHelper
   {
      public static SCH.IPlot GetProperty_ParentPlot(this IPlotTitle plottitleIntf)
      {
         object retVal = plottitleIntf.Internal_GetProperty_ParentPlot();

         return retVal as SCH.IPlot;
      }
   }
}
