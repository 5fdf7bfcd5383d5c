/*
 * Gets the measurement cursor data's parent plot as IPlot; the as cast returns null for any other
 * object.
 */
namespace SCH
{
   public static class IMeasurementCursorDataHelper
   {
      public static SCH.IPlot GetProperty_ParentPlot(this IMeasurementCursorData measurementcursordataIntf)
      {
         object retVal = measurementcursordataIntf.Internal_GetProperty_ParentPlot();

         return retVal as SCH.IPlot;
      }
   }
}
