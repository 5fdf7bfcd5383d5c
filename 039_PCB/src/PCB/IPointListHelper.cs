/*
 * Stores, reads and appends 2D spline points in an IPointList. SplinePoint2D values are cast to
 * ISplinePoint2D on the way in, read values are wrapped in a new SplinePoint2D, and uint indexes
 * pass through unchanged.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPointListHelper
    {
      public static void SetValue(this IPointList pointlistIntf, uint argIndex,  SplinePoint2D argvalue)
      {
          var argi1 = (ISplinePoint2D) argvalue;
          pointlistIntf.SetValue(argIndex, argi1);
      }

      public static SplinePoint2D GetValue(this IPointList pointlistIntf, uint argIndex)
      {
        var impl = pointlistIntf.Internal_GetValue(argIndex);
        // The raw point is cast to ISplinePoint2D before being wrapped.
        return new SplinePoint2D(impl as ISplinePoint2D);
      }

      public static void Add(this IPointList pointlistIntf, SplinePoint2D argvalue)
      {
        var argi1 = (ISplinePoint2D) argvalue;
        pointlistIntf.Add(argi1);
      }

    }
}
