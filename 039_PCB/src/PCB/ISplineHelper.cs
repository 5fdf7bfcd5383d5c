/*
 * Extension methods over ISpline. Evaluate passes parameter argt unchanged and wraps the returned
 * point in a SplinePoint2D. ContinousDomains hands a caller-supplied knot list to the spline as an
 * object.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class ISplineHelper
    {
      public static SplinePoint2D Evaluate(this ISpline splineIntf, double argt)
      {
        var impl = splineIntf.Internal_Evaluate(argt);
        return new SplinePoint2D(impl as ISplinePoint2D);
      }

      public static void ContinousDomains(this ISpline splineIntf, IDoubleList argKnots)
      {
        var argi1 = (object) argKnots;
        splineIntf.ContinousDomains(argi1);
      }

    }
}
