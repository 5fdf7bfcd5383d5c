/*
 * Managed view of a native 2D circle with a center and a radius. Getters and setters go straight
 * to the native library on each access, with the center passed as a two-element array in X, Y
 * order. New circles are created natively and optionally filled; an existing handle can also be
 * adopted, as the ProEntity2D factory table does for CIRCLE.
 */
using System;
using System.Runtime.InteropServices;


namespace CreoApp.CreoHost
{
    public class ProEntityCircle2D : ProEntity2D
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityCircle2DWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityCircle2DWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityCircle2DWrapper_GetCenter", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiGetCenter(IntPtr handle,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityCircle2DWrapper_GetRadius", CallingConvention = CallingConvention.Cdecl)]
        private static extern double ApiGetRadius(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityCircle2DWrapper_SetCenter", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetCenter(IntPtr handle,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityCircle2DWrapper_SetRadius", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetRadius(IntPtr handle, double radius);

        public ProEntityCircle2D()
            : base(ApiCreate(), ApiDelete)
        {
        }

        /// <summary>
        /// The center is written before the radius, both on the handle returned by ApiCreate.
        /// </summary>
        public ProEntityCircle2D(Point2D center, double radius)
            : base(ApiCreate(), ApiDelete)
        {
            ApiSetCenter(Handle, new double[] { center.X, center.Y });
            ApiSetRadius(Handle, radius);
        }

        public ProEntityCircle2D(IntPtr handle)
            : base(handle, ApiDelete)
        {
        }

        public Point2D Center
        {
            get
            {
                // The buffer holds two doubles to match the SizeConst of the native signature;
                // index 0 is X and index 1 is Y.
                double[] point = new double[2];
                ApiGetCenter(Handle, point);
                return new Point2D(point[0], point[1]);
            }
            set
            {
                ApiSetCenter(Handle, new double[] { value.X, value.Y });
            }
        }

        /// <summary>
        /// There is no range check on the managed side; any value given is forwarded to the native
        /// setter.
        /// </summary>
        public double Radius
        {
            get
            {
                return ApiGetRadius(Handle);
            }
            set
            {
                ApiSetRadius(Handle, value);
            }
        }
    }
}
