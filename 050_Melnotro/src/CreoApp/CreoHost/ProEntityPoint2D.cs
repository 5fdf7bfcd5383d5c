/*
 * Managed view of a native 2D point entity. It creates a new native point, optionally setting its
 * two coordinates, or wraps an existing handle, and registers ApiDelete as the free function in
 * each case. Reads fill a two-element array, while writes pass the coordinates as two scalars.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProEntityPoint2D : ProEntity2D
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_GetPoint", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiGetPoint(IntPtr handle,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityPoint2DWrapper_SetPoint", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetPoint(IntPtr handle, double coordinate0, double coordinate1);

        public ProEntityPoint2D() : base(ApiCreate(), ApiDelete)
        {
        }

        /// <summary>
        /// p0 and p1 are forwarded as the first and second coordinates, in that order.
        /// </summary>
        public ProEntityPoint2D(double p0, double p1)
            : base(ApiCreate(), ApiDelete)
        {
            ApiSetPoint(Handle, p0, p1);
        }

        public ProEntityPoint2D(IntPtr handle)
            : base(handle, ApiDelete)
        {
        }

        /// <summary>
        /// Private, so only this class can reach it. Each access makes a native call.
        /// </summary>
        private Point2D Point
        {
            get
            {
                double[] point = new double[2];
                ApiGetPoint(Handle, point);
                return new Point2D(point[0], point[1]);
            }
            set
            {
                ApiSetPoint(Handle, value.X, value.Y);
            }
        }
   }
}
