/*
 * Evaluates a spline at parameter argt, wrapping the point in a new SplinePoint2D, and forwards a
 * knot list for domain queries; ContinousDomains returns nothing, so any output must come back
 * through that list.
 */
using PCB;

namespace PCB
{
    public static class ISplineHelper
    {
        public static SplinePoint2D Evaluate(this ISpline splineIntf, double argt)
        {
            return new SplinePoint2D(splineIntf.Internal_Evaluate(argt) as ISplinePoint2D);
        }
        public static void ContinousDomains(this ISpline splineIntf, IDoubleList argKnots)
        {
            object argKnotsAsIntf = (object)argKnots;
            splineIntf.ContinousDomains(argKnotsAsIntf);
        }
    }
}
