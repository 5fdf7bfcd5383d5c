/*
 * Wraps the chart options' integer X scale mode getter and setter so callers read and write it as
 * TScaleMode.
 */
namespace SCH
{
   public static class IChartOptionsHelper
   {
      public static SCH.TScaleMode GetProperty_XScaleMode(this IChartOptions chartoptionsIntf)
      {
         int retVal = chartoptionsIntf.Internal_GetProperty_XScaleMode();

         // The cast does not check that the integer is a defined TScaleMode value.
         return (SCH.TScaleMode)retVal;
      }

      public static void SetProperty_XScaleMode(this IChartOptions chartoptionsIntf, SCH.TScaleMode argValue)
      {
         int rawValue = (int)argValue;
         chartoptionsIntf.SetProperty_XScaleMode(rawValue);
      }
   }
}
