/*
 * Managed view of a native 2D line segment between two endpoints, Point0 and Point1. Each endpoint
 * travels to and from the native library as a two-element double array in X, Y order, and every
 * property access makes a fresh native call. Constructors create a new native line, optionally
 * setting both endpoints from four raw coordinates, or adopt an existing handle as the ProEntity2D
 * factory does for LINE.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProEntityLine2D : ProEntity2D
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityLine2DWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityLine2DWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        /// <summary>
        /// These native getters and setters exchange one endpoint per call through a fixed
        /// two-element buffer.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_GetPoint0", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiGetPoint0(IntPtr handle,
                                                [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_GetPoint1", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiGetPoint1(IntPtr handle,
                                                [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_SetPoint0", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetPoint0(IntPtr handle,
                                                [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_SetPoint1", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetPoint1(IntPtr handle,
                                                [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        public ProEntityLine2D() : base(ApiCreate(), ApiDelete)
        {
        }

        /// <summary>
        /// Arguments are ordered start X, start Y, end X, end Y. For (0, 0, 3, 4) the line runs
        /// from (0, 0) to (3, 4).
        /// </summary>
        public ProEntityLine2D(double p0_0, double p0_1, double p1_0, double p1_1)
            : base(ApiCreate(), ApiDelete)
        {
            // One buffer is filled and sent for the start point, then overwritten and sent again
            // for the end point.
            double[] point = new double[2];
            point[0] = p0_0;
            point[1] = p0_1;
            ApiSetPoint0(Handle, point);

            point[0] = p1_0;
            point[1] = p1_1;
            ApiSetPoint1(Handle, point);
        }

        public ProEntityLine2D(IntPtr handle)
            : base(handle, ApiDelete)
        {
        }

        public Point2D Point0
        {
            get
            {
                double[] point = new double[2];
                ApiGetPoint0(Handle, point);
                return new Point2D(point[0], point[1]);
            }
            set
            {
                // The Point2D's X and Y are packed into a new two-element array for each native
                // set call.
                double[] point = new double[2];
                point[0] = value.X;
                point[1] = value.Y;
                ApiSetPoint0(Handle, point);
            }
        }

        public Point2D Point1
        {
            get
            {
                double[] point = new double[2];
                ApiGetPoint1(Handle, point);
                return new Point2D(point[0], point[1]);
            }
            set
            {
                double[] point = new double[2];
                point[0] = value.X;
                point[1] = value.Y;
                ApiSetPoint1(Handle, point);
            }
        }
   }
}
