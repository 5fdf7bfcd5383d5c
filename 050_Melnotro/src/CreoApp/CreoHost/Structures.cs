/*
 * Plain mutable data holders that ProCurveData fills from native buffers: Line3D holds two end
 * points, Arc3D and Ellipse3D hold conic parameters, and BSpline3D holds degree, knots, weights
 * and control points. None of them checks or normalises its values; each holds exactly what the
 * native reads returned.
 */
namespace CreoApp.CreoHost
{
    public class Line3D
    {
        public Line3D(Point3D end1, Point3D end2)
        {
            End1 = end1;
            End2 = end2;
        }

        public Point3D End1 { get; set; }

        public Point3D End2 { get; set; }
    }

    public class Arc3D
    {
        /// <summary>
        /// ProCurveData.ArcData assigns every property here; an Arc3D built any other way keeps
        /// default values until set.
        /// </summary>
        public Point3D Vector1 { get; set; }

        public Point3D Vector2 { get; set; }

        public Point3D Origin { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }

        public double Radius { get; set; }

    }

    public class Ellipse3D
    {
        public Point3D Center { get; set; }

        public Point3D AxisX { get; set; }

        public Point3D Normal { get; set; }

        public double RadiusX { get; set; }

        public double RadiusY { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }

    }

    public class BSpline3D
    {
        public int Degree { get; set; }

        /// <summary>
        /// ProCurveData.BSplineData leaves this null when the native knot count is zero, and does
        /// the same for Weights and ControlPoints.
        /// </summary>
        public double[] Knots { get; set; }

        public double[] Weights { get; set; }

        public Point3D[] ControlPoints { get; set; }

    }
}
