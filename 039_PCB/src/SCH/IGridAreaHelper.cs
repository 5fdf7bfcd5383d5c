/*
 * Gets a grid area's parent plot as IPlot, or null when the object is not one.
 */
namespace SCH
{
   public static class IGridAreaHelper
   {
      public static SCH.IPlot GetProperty_ParentPlot(this IGridArea gridareaIntf)
      {
         object retVal = gridareaIntf.Internal_GetProperty_ParentPlot();

         return retVal as SCH.IPlot;
      }
   }
}
