/*
 * Lets callers build a spline through IOccWrapper using typed list arguments. Each list is passed
 * on as a plain object to Internal_CreateSpline, and the object that comes back is returned as an
 * ISpline.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IOccWrapperHelper
    {
      public static ISpline CreateSpline(this IOccWrapper occwrapperIntf,  int argdimension, bool argrational, int argdegree, IPointList argControlPoints, IDoubleList argweights, IDoubleList argKnots, ICardinalList argknot_multiplicity)
      {
        var argi1 = (object) argControlPoints;
        var argi2 = (object) argweights;
        var argi3 = (object) argKnots;
        var argi4 = (object) argknot_multiplicity;
        var impl = occwrapperIntf.Internal_CreateSpline(argdimension, argrational, argdegree, argi1, argi2, argi3, argi4);
        // The as cast yields null, not an exception, when the returned object does not implement
        // ISpline.
        return impl as ISpline;
      }

    }
}
