/*
 * Wraps a native two-point 2D entity that is either created fresh through ApiCreate or adopted
 * from an existing handle, with ApiDelete given to ProEntity2D as the release function in both
 * cases. The two points are read and written through separate native get and set entries, each
 * taking a two-element X, Y array. Nothing is cached, so every property access is a native call
 * and every get returns a new Point2D.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProEntityCLine2D : ProEntity2D
    {
        #region Native imports

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityCLine2DWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityCLine2DWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        /// <summary>
        /// SizeConst = 2 declares two elements, which matches the buffers the getters and setters
        /// below allocate.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_GetPoint0", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiGetPoint0(IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_GetPoint1", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiGetPoint1(IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_SetPoint0", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiSetPoint0(IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_SetPoint1", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiSetPoint1(IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        #endregion Native imports

        public ProEntityCLine2D() : base(ApiCreate(), ApiDelete) { }

        /// <summary>
        /// One two-element buffer carries both points; it is refilled with the second point only
        /// after ApiSetPoint0 has returned.
        /// </summary>
        public ProEntityCLine2D(double p0_0, double p0_1, double p1_0, double p1_1) : base(ApiCreate(), ApiDelete)
        {
            double[] p = new double[2];
            p[0] = p0_0;
            p[1] = p0_1;
            ApiSetPoint0(Handle, p);
            p[0] = p1_0;
            p[1] = p1_1;
            ApiSetPoint1(Handle, p);
        }

        /// <summary>
        /// Adopts an existing handle and still gives the base ApiDelete, as the creating
        /// constructors do.
        /// </summary>
        public ProEntityCLine2D(IntPtr handle) : base(handle, ApiDelete) { }

        public Point2D Point0
        {
            // Native code writes X into index 0 and Y into index 1 of a fresh buffer.
            get
            {
                double[] data = new double[2];
                ApiGetPoint0(Handle, data);
                return new Point2D(data[0], data[1]);
            }
            // X and Y are copied into a new array because the native entry takes a pointer, not
            // two doubles.
            set
            {
                double[] p = new double[2];
                p[0] = value.X;
                p[1] = value.Y;
                ApiSetPoint0(Handle, p);
            }
        }

        public Point2D Point1
        {
            get
            {
                double[] data = new double[2];
                ApiGetPoint1(Handle, data);
                return new Point2D(data[0], data[1]);
            }
            // Writes straight through to the native entity, the same way the Point0 setter does.
            set
            {
                double[] p = new double[2];
                p[0] = value.X;
                p[1] = value.Y;
                ApiSetPoint1(Handle, p);
            }
        }
    }
}
