/*
 * Wraps a native edge handle behind ICurve, in parallel with ProCurve but using its own entry
 * points. Construction fetches the edge's geometry data once and exposes its ProCurveData as both
 * Data and EdgeData; if no data handle comes back, both stay null. Point and direction evaluation
 * share one native call that fills two buffers, and each method keeps one buffer and discards the
 * other. NeighborsGet asks the native library for the two adjacent edges and surfaces and wraps
 * each returned handle in a new object.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProEdge : CreoApiObject, ICurve
    {
        ProGeometryItemData geometryData; //no handle; should be disposed
        #region Native imports

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEdgeWrapper_Init", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiInit(IntPtr solid, int curveId);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEdgeWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiFree(IntPtr curve);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEdgeWrapper_IdGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiIdGet(IntPtr curve);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEdgeWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiTypeGet(IntPtr curve);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEdgeWrapper_DataGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiDataGet(IntPtr curve);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEdgeWrapper_DataFree", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiDataFree(IntPtr geomItemData);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEdgeWrapper_XyzdataEval", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiXyzdataEval(IntPtr curve, double param, double[] xyz, double[] direction);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEdgeWrapper_ToNURBS", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiToNURBS(IntPtr curve);
        #endregion Native imports

        /// <summary>
        /// EdgeData is get-only, so this constructor is the only place it can be set.
        /// </summary>
        public ProEdge(IntPtr handle) : base(handle, ApiFree)
        {
            IntPtr geometryDataHandle = ApiDataGet(Handle);
            if (geometryDataHandle != IntPtr.Zero)
            {
                geometryData = new ProGeometryItemData(geometryDataHandle);
                EdgeData = geometryData.CurveData;

                ProCurveData.ProEnttype entType = EdgeData.EntityType;
            }
        }

        public int EdgeId
        {
            get { return ApiIdGet(Handle); }
        }

        /// <summary>
        /// Returns the same object as EdgeData; the two are interchangeable.
        /// </summary>
        public ProCurveData Data
        {
            get { return EdgeData; }
        }

        public ProCurveData EdgeData { get; }

        /// <summary>
        /// Read from the edge handle each time, not from EdgeData.
        /// </summary>
        public ProCurveData.ProEnttype CurveType
        {
            get { return (ProCurveData.ProEnttype)ApiTypeGet(Handle); }
        }


        /// <summary>
        /// Returns a new ProCurveData released with this class's ApiDataFree, or null when native
        /// code returns IntPtr.Zero.
        /// </summary>
        ProCurveData ICurve.ToNURBS()
        {
            IntPtr hParentEdge = ApiToNURBS(Handle);
            if (hParentEdge != IntPtr.Zero)
            {
                return new ProCurveData(hParentEdge, ApiDataFree);
            }
            else
            {
                return null; // can't get spline for this curve
            }
        }

        /// <summary>
        /// The shared native call takes both buffers, so a scratch direction array is passed and
        /// then dropped.
        /// </summary>
        public Point3D EvaluateXYZ(double param)
        {
            double[] point = new double[3];
            ApiXyzdataEval(Handle, param, point, new double[3]);
            return new Point3D(point[0], point[1], point[2]);
        }

        /// <summary>
        /// Evaluates only at parameter 0 and drops the point buffer, so the result is the direction
        /// at that parameter alone.
        /// </summary>
        Point3D ICurve.EvaluateDirection()
        {
            double[] direction = new double[3];
            ApiXyzdataEval(Handle, 0, new double[3], direction);
            return new Point3D(direction[0], direction[1], direction[2]);
        }

        /// <summary>
        /// A private overload told apart from the public one by its ref IntPtr parameters; a return
        /// value of 0 means success, as checked below.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEdgeWrapper_NeighborsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int NeighborsGet(IntPtr edge, ref IntPtr edge1, ref IntPtr edge2, ref IntPtr surface1, ref IntPtr surface2);

        public bool NeighborsGet(out ProEdge edge1, out ProEdge edge2, out ProSurface surface1, out ProSurface surface2)
        {
            IntPtr hEdge1 = IntPtr.Zero;
            IntPtr hEdge2 = IntPtr.Zero;
            IntPtr hFace1 = IntPtr.Zero;
            IntPtr hFace2 = IntPtr.Zero;

            // On success each handle gets its own new ProEdge or ProSurface; each new ProEdge runs
            // the constructor above and so makes its own ApiDataGet call.
            if (NeighborsGet(Handle, ref hEdge1, ref hEdge2, ref hFace1, ref hFace2) == 0)
            {
                edge1 = new ProEdge(hEdge1);
                edge2 = new ProEdge(hEdge2);
                surface1 = new ProSurface(hFace1);
                surface2 = new ProSurface(hFace2);
                return true;
            }
            else
            {
                // All four outputs are nulled together on failure, so callers can test the bool
                // instead of each argument.
                edge1 = null;
                edge2 = null;
                surface1 = null;
                surface2 = null;
                return false;
            }
        }

    } //ProEdge
} //namespace
