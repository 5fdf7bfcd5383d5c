/*
 * Gets a selection button's parent plot as IPlot; a null or non-IPlot result comes back as null.
 */
namespace SCH
{
   public static class ISelectionButtonHelper
   {
      public static SCH.IPlot GetProperty_ParentPlot(this ISelectionButton selectionbuttonIntf)
      {
         object retVal = selectionbuttonIntf.Internal_GetProperty_ParentPlot();

         return retVal as SCH.IPlot;
      }
   }
}
