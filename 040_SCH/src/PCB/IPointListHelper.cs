/*
 * Reads, writes and appends SplinePoint2D values in a point list such as the control points given
 * to CreateSpline: values are cast to ISplinePoint2D on the way in, and results are wrapped in new
 * SplinePoint2D values on the way out.
 */
using PCB;

namespace PCB
{
    public static class IPointListHelper
    {

        /// <summary>
        /// The uint index is passed unchecked, so index bounds are up to the list.
        /// </summary>
        public static void SetValue(this IPointList pointlistIntf, uint argIndex, SplinePoint2D argvalue)
        {
            ISplinePoint2D argvalueAsIntf = (ISplinePoint2D)argvalue;
            pointlistIntf.SetValue(argIndex, argvalueAsIntf);
        }

        public static SplinePoint2D GetValue(this IPointList pointlistIntf, uint argIndex)
        {
            return new SplinePoint2D(pointlistIntf.Internal_GetValue(argIndex) as ISplinePoint2D);
        }
        public static void Add(this IPointList pointlistIntf, SplinePoint2D argvalue)
        {
            ISplinePoint2D argvalueAsIntf = (ISplinePoint2D)argvalue;
            pointlistIntf.Add(argvalueAsIntf);
        }
    }
}
