/*
 * Wraps native curve handles from the host library behind ICurve and turns their geometry into
 * managed structures. ProCurve owns a curve handle and, once at construction, asks the native side
 * for the curve's geometry data, keeping the ProCurveData taken from it for ICurve.Data.
 * ProCurveData wraps a separate native data handle and reads one kind of geometry per property
 * (point, line, arc, ellipse, B-spline) by having native code fill caller-allocated double
 * buffers, which are then copied into Point3D-based types. Apart from that data object, nothing is
 * cached: ids, types, lengths and geometry are fetched from the native library again on every
 * access.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Every native query goes through Handle; the geometry data fetched in the constructor stays
    /// with this wrapper for its whole lifetime.
    /// </summary>
    public class ProCurve : CreoApiObject, ICurve
    {
        /// <summary>
        /// Stays null when the native data query returns IntPtr.Zero; otherwise it is the source of
        /// curveData.
        /// </summary>
        ProGeometryItemData geometryData; //no handle; should be disposed
        ProCurveData curveData; //no handle; should be disposed

        #region Native imports

        /// <summary>
        /// Each entry point uses Cdecl, and each double[] argument is passed as a pointer with no
        /// length, so every array must already be as large as the native code expects before the
        /// call.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_Init", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiInit(IntPtr solid, int curveId);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiFree(IntPtr curve);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_IdGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiIdGet(IntPtr curve);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiTypeGet(IntPtr curve);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_DataGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiDataGet(IntPtr curve);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_DataFree", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiDataFree(IntPtr geomItemData);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_XyzdataEval", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiXyzdataEval(IntPtr curve, double param, double[] xyz);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_ParamEval", CallingConvention = CallingConvention.Cdecl)]
        static extern double ApiParamEval(IntPtr curve, double[] xyz);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_LengthEval", CallingConvention = CallingConvention.Cdecl)]
        static extern double ApiLengthEval(IntPtr curve);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurveWrapper_ToNURBS", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiToNURBS(IntPtr curve);
        #endregion Native imports

        /// <summary>
        /// Hands the handle and ApiFree to CreoApiObject, then fetches geometry data once; if that
        /// returns IntPtr.Zero, geometryData and curveData both stay null and ICurve.Data later
        /// yields null.
        /// </summary>
        public ProCurve(IntPtr handle) : base(handle, ApiFree)
        {
            IntPtr geometryDataHandle = ApiDataGet(Handle);
            if (geometryDataHandle != IntPtr.Zero)
            {
                geometryData = new ProGeometryItemData(geometryDataHandle);
                curveData = geometryData.CurveData;
            }
        }

        /// <summary>
        /// Queried from the native handle on every read, not stored.
        /// </summary>
        public int CurveId
        {
            get { return ApiIdGet(Handle); }
        }

        /// <summary>
        /// The raw native int is cast without a range check, so a code with no ProEnttype member,
        /// such as 5, comes back as (ProEnttype)5 rather than OTHER.
        /// </summary>
        ProCurveData.ProEnttype ICurve.CurveType
        {
            get { return (ProCurveData.ProEnttype)ApiTypeGet(Handle); }
        }


        /// <summary>
        /// Each call asks native code for a NURBS form and returns a new object, which the caller
        /// then holds; a non-zero handle is wrapped with ApiDataFree as its release function,
        /// unlike ProCurveData(IntPtr), which uses ApiEmptyFree.
        /// </summary>
        ProCurveData ICurve.ToNURBS()
        {
            IntPtr hParentCurve = ApiToNURBS(Handle);
            if (hParentCurve != IntPtr.Zero)
            {
                return new ProCurveData(hParentCurve, ApiDataFree);
            }
            else
            {
                return null; // can't get spline for this curve
            }
        }

        /// <summary>
        /// Returns the object built in the constructor, which is null when no data handle came
        /// back.
        /// </summary>
        ProCurveData ICurve.Data
        {
            get { return curveData; }
        }

        /// <summary>
        /// Native code writes the point at param into the three-element buffer as x, y, z.
        /// </summary>
        Point3D ICurve.EvaluateXYZ(double param)
        {
            double[] point = new double[3];
            ApiXyzdataEval(Handle, param, point);
            return new Point3D(point[0], point[1], point[2]);
        }


        /// <summary>
        /// Same native evaluation as ICurve.EvaluateXYZ, but returns the raw x, y, z buffer, a new
        /// array on each call.
        /// </summary>
        public double[] PointEval(double param)
        {
            double[] point = new double[3];
            ApiXyzdataEval(Handle, param, point);
            return point;
        }

        /// <summary>
        /// The caller's array is handed to native code as is, with no copy or length check; a null
        /// array reaches it as a null pointer.
        /// </summary>
        public double ParamEval(double[] point3D)
        {
            return ApiParamEval(Handle, point3D);
        }

        /// <summary>
        /// Recomputed by the native library on every read.
        /// </summary>
        public double Length
        {
            get
            {
                return ApiLengthEval(Handle);
            }
        }

        public Point3D EvaluateDirection()
        {
            return new Point3D(0, 0, 0);
        }

    } //ProCurve

    /// <summary>
    /// Wraps a native curve-data handle whose release function depends on the constructor:
    /// ApiEmptyFree by default, or one supplied by the creator, such as ApiDataFree for ProCurve's
    /// NURBS results.
    /// </summary>
    public class ProCurveData : CreoApiObject //data holder only
    {

        /// <summary>
        /// Values mirror native integer type codes; members with no explicit value continue from
        /// the one before, so LINE is 2 and ARC is 3.
        /// </summary>
        public enum ProEnttype
        {
            NONE = -1,               /* DEFAULT ENTITY TYPE  */
            POINT = 1,
            LINE,
            ARC,

            TXT = 6,
            ARROW = 8,
            CIRCLE = 10,

            SPLINE = 12,
            B_SPLINE = 19,

            ELLIPSE =30,

            POLYGON = 40,

            CMP_CRV = 41,
            SRF_CRV = 56,
            PARAM_CRV = 62,
            // Any other entity kind (not a host code: a value no other member holds, listed in the README).
            OTHER = 990401,
        }

        #region Native imports

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_EmptyFree", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiEmptyFree(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiTypeGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_PointdataGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiPointdataGet(IntPtr handle, double[] position);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_LinedataGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiLinedataGet(IntPtr handle, double[] end1, double[] end2);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_ArcdataGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiArcdataGet(IntPtr handle, double[] vector1, double[] vector2, double[] origin, double[] start_angle, double[] end_angle, double[] radius);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_EllipsedataGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiEllipsedataGet(IntPtr handle, double[] center, double[] x_axis, double[] plane_normal, double[] radiusX, double[] radiusY, double[] start_angle, double[] end_angle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_SplinedataNumPointsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiSplinedataNumPointsGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_SplinedataGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiSplinedataGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_BSplinedataNumCPointsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiBSplinedataNumCPointsGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_BSplinedataNumKnotsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiBSplinedataNumKnotsGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_BSplinedataNumWeightsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiBSplinedataNumWeightsGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_BSplinedataDegreeGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiBSplinedataDegreeGet(IntPtr handle);

        /// <summary>
        /// SizeParamIndex = 2 names the count argument, the third parameter; the caller still
        /// allocates the array at that size before the call.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_BSplinedataKnotsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiBSplinedataKnotsGet(IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] knotsParam, int numKnots);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_BSplinedataControlPointsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiBSplinedataControlPointsGet(IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] controlPointsCoords, int numPointsCoords);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_BSplinedataWeightsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiBSplinedataWeightsGet(IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] weights, int numWeights);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_CompositeCurvedataNumGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiCompositeCurvedataNumGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCurvedataWrapper_CompositeCurvedataComponent", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiCompositeCurvedataNumGet(IntPtr handle, int componentIndex);

        #endregion Native imports

        public ProCurveData(IntPtr handle) : base(handle, ApiEmptyFree) { }

        public ProCurveData(IntPtr handle, FreeHandleDelegate freeFunction) : base(handle, freeFunction) { }

        public ProEnttype EntityType
        {
            get { return (ProEnttype)ApiTypeGet(Handle); }
        }

        /// <summary>
        /// Each read makes a fresh native call and a new Point3D from the x, y, z buffer.
        /// </summary>
        public Point3D PointData
        {
            get
            {
                double[] tmp = new double[3];
                ApiPointdataGet(Handle, tmp);

                return new Point3D(tmp[0], tmp[1], tmp[2]);
            }
        }

        public Line3D LineData
        {
            get
            {
                double[] end1 = new double[3];
                double[] end2 = new double[3];

                ApiLinedataGet(Handle, end1, end2);
                Line3D linedata = new Line3D(new Point3D(end1[0], end1[1], end1[2]), new Point3D(end2[0], end2[1], end2[2]));

                return linedata;
            }
        }

        /// <summary>
        /// Scalars come back through one-element arrays because the native signature takes only
        /// pointers; index 0 of each holds the value.
        /// </summary>
        public Arc3D ArcData
        {
            get
            {
                double[] vector1 = new double[3];
                double[] vector2 = new double[3];
                double[] origin = new double[3];
                double[] start_angle = new double[1];
                double[] end_angle = new double[1];
                double[] radius = new double[1];

                ApiArcdataGet(Handle, vector1, vector2, origin, start_angle, end_angle, radius);

                Arc3D arcdata = new Arc3D();
                arcdata.Vector1 = new Point3D(vector1[0], vector1[1], vector1[2]);
                arcdata.Vector2 = new Point3D(vector2[0], vector2[1], vector2[2]);
                arcdata.Origin = new Point3D(origin[0], origin[1], origin[2]);
                arcdata.StartAngle = start_angle[0];
                arcdata.EndAngle = end_angle[0];
                arcdata.Radius = radius[0];

                return arcdata;
            }
        }

        /// <summary>
        /// Uses the same buffer pattern as ArcData: three-element arrays for the center, x axis and
        /// plane normal, and one-element arrays for the radii and angles.
        /// </summary>
        public Ellipse3D EllipseData
        {
            get
            {
                double[] center = new double[3];
                double[] axisX = new double[3];
                double[] normal = new double[3];
                double[] radiusX = new double[1];
                double[] radiusY = new double[1];
                double[] start_angle = new double[1];
                double[] end_angle = new double[1];

                ApiEllipsedataGet(Handle, center, axisX, normal, radiusX, radiusY, start_angle, end_angle);

                Ellipse3D ellipsedata = new Ellipse3D();
                ellipsedata.Center = new Point3D(center[0], center[1], center[2]);
                ellipsedata.AxisX = new Point3D(axisX[0], axisX[1], axisX[2]);
                ellipsedata.Normal = new Point3D(normal[0], normal[1], normal[2]);
                ellipsedata.RadiusX = radiusX[0];
                ellipsedata.RadiusY = radiusY[0];
                ellipsedata.StartAngle = start_angle[0];
                ellipsedata.EndAngle = end_angle[0];

                return ellipsedata;
            }
        }

        public Spline3D SplineData
        {
            get
            {
                ApiSplinedataNumPointsGet(Handle);
                ApiSplinedataGet(Handle);

                return new Spline3D();
            }
        }

        /// <summary>
        /// The degree and all three counts are read before any array is filled, and each array is
        /// allocated at its reported size; a count of zero leaves Knots, Weights or ControlPoints
        /// null rather than empty, so callers must check for null.
        /// </summary>
        public BSpline3D BSplineData
        {
            get
            {
                BSpline3D data = new BSpline3D();

                data.Degree = ApiBSplinedataDegreeGet(Handle);

                int numControlPoints = ApiBSplinedataNumCPointsGet(Handle);
                int numKnots = ApiBSplinedataNumKnotsGet(Handle); //degree + numControlPoints + 1 for not rational
                int numWeights = ApiBSplinedataNumWeightsGet(Handle);

                // Each block runs only for a non-zero count, and the count passed always equals
                // the array length handed to native code.
                if (numKnots != 0)
                {
                    data.Knots = new double[numKnots];
                    ApiBSplinedataKnotsGet(Handle, data.Knots, numKnots);
                }

                if (numWeights != 0)
                {
                    data.Weights = new double[numWeights];
                    ApiBSplinedataWeightsGet(Handle, data.Weights, numWeights);
                }

                if (numControlPoints != 0)
                {

                    // Control points arrive flattened as x, y, z per point, so for 2 points the
                    // buffer has 6 entries and point 1 is built from indices 3, 4 and 5.
                    double[] points = new double[numControlPoints * 3];
                    ApiBSplinedataControlPointsGet(Handle, points, numControlPoints * 3);
                    data.ControlPoints = new Point3D[numControlPoints];


                    for (int i = 0; i < numControlPoints; i++)
                    {
                        int tmp = i * 3;
                        data.ControlPoints[i] = new Point3D(points[tmp], points[tmp + 1], points[tmp + 2]);
                    }
                }

                return data;
            }
        }

        public void GetCompositionCurveData()
        {
            int curvesNum = ApiCompositeCurvedataNumGet(Handle);

            for (int i = 0; i < curvesNum; ++i)
            {

                ApiCompositeCurvedataNumGet(Handle, i);
            }
        }

        /// <summary>
        /// Queries line, point, arc and ellipse data in that order, whatever EntityType is, and
        /// keeps the positions that Point3D.Equals does not match to (0,0,0); each property access
        /// is its own native call, so LineData is fetched up to four times.
        /// </summary>
        public List<Point3D> GetExistingPoints()
        {
            List<Point3D> data = new List<Point3D>();

            Point3D zeroEnds = new Point3D(0, 0, 0);

            // A line adds its ends only when neither end matches the zero point; if one end does,
            // neither end is added.
            if (!LineData.End1.Equals(zeroEnds) && !LineData.End2.Equals(zeroEnds))
            {
                data.Add(LineData.End1);
                data.Add(LineData.End2);
            }

            // The point, arc origin and ellipse center are each tested on their own, so a single
            // call can return positions from several geometry kinds.
            if (!PointData.Equals(zeroEnds))
            {
                data.Add(PointData);
            }

            if (!ArcData.Origin.Equals(zeroEnds))
            {
                data.Add(ArcData.Origin);
            }

            if (!EllipseData.Center.Equals(zeroEnds))
            {
                data.Add(EllipseData.Center);
            }

            // The result is an empty list, not null, when every tested value matches the zero
            // point.
            return data;
        }

    } //ProCurvedata

} //namespace
