/*
 * Managed view of a native 2D polyline stored as an ordered list of vertices. The Points property
 * moves the whole vertex list at once, split into two parallel coordinate arrays, one for X and
 * one for Y, plus a count. Reading asks the native side for the count first, allocates arrays of
 * that size and has them filled; writing unpacks the given points into the same layout.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProEntityPolyline2D : ProEntity2D
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPolyline2DWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPolyline2DWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPolyline2DWrapper_SetPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetPoints(IntPtr handle, 
            [MarshalAs(UnmanagedType.LPArray)] double[] pointCoords0,
            [MarshalAs(UnmanagedType.LPArray)] double[] pointCoords1,
            int countPoints);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPolyline2DWrapper_GetNumPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiGetNumPoints(IntPtr handle);

        /// <summary>
        /// SizeParamIndex 3 names the numPoints argument as the length of both arrays.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPolyline2DWrapper_GetPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiGetPoints(IntPtr handle,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] pointCoords0,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] pointCoords1,
            int numPoints);

        public ProEntityPolyline2D()
            : base(ApiCreate(), ApiDelete)
        {
        }

        public ProEntityPolyline2D(IntPtr handle)
            : base(handle, ApiDelete)
        {
        }

        public Point2D[] Points
        {
            get
            {
                // The count is fetched before allocating because both buffers are sized from it. A
                // count of 0 yields an empty array.
                int countPoints = ApiGetNumPoints(Handle);
                double[] pointCoords0 = new double[countPoints];
                double[] pointCoords1 = new double[countPoints];
                ApiGetPoints(Handle, pointCoords0, pointCoords1, countPoints);
                Point2D[] points = new Point2D[countPoints];
                for (int i = 0; i < countPoints; i++)
                {
                    points[i] = new Point2D(pointCoords0[i], pointCoords1[i]);
                }
                return points;
            }
            set
            {
                // A null value throws on value.Length before any native call, and an empty array
                // sends a count of zero.
                double[] pointCoords0 = new double[value.Length];
                double[] pointCoords1 = new double[value.Length];
                for (int i = 0; i < value.Length; i++)
                {
                    pointCoords0[i] = value[i].X;
                    pointCoords1[i] = value[i].Y;
                }
                // Vertex order is kept: index i of both arrays is vertex i.
                ApiSetPoints(Handle, pointCoords0, pointCoords1, value.Length);
            }
        }
    }
}
