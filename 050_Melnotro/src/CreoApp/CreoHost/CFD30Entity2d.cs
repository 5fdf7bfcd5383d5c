/*
 * Managed wrappers for two kinds of native 2D entity handles built on ProEntity2D. ProEntity2dCSys
 * either creates a new native entity through ApiCreate, optionally setting its point, or adopts an
 * existing handle, and in each case passes ApiDelete to the base as the release function.
 * ProEntity2DUnknown adopts a handle together with a release callback that does nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProEntity2dCSys : ProEntity2D
    {
        #region Native imports

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntity2dCoordSysWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntity2dCoordSysWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntity2dCoordSysWrapper_GetPoint", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiGetPoint(IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntity2dCoordSysWrapper_SetPoint", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiSetPoint(IntPtr handle, double coordinate0, double coordinate1);
        #endregion Native imports

        public ProEntity2dCSys() : base(ApiCreate(), ApiDelete) { }

        /// <summary>
        /// ApiCreate runs inside the base-constructor call, so Handle is already set by the time
        /// ApiSetPoint runs.
        /// </summary>
        public ProEntity2dCSys(double p0, double p1) : base(ApiCreate(), ApiDelete)
        {
            ApiSetPoint(Handle, p0, p1);
        }

        /// <summary>
        /// Adopts an existing handle, yet still gives the base ApiDelete, the same release function
        /// used for entities this class creates.
        /// </summary>
        public ProEntity2dCSys(IntPtr handle) : base(handle, ApiDelete) { }

        private Point2D Point
        {
            get
            {
                double[] data = new double[2];
                ApiGetPoint(Handle, data);
                return new Point2D(data[0], data[1]);
            }
            set
            {
                ApiSetPoint(Handle, value.X, value.Y);
            }
        }
    }

    class ProEntity2DUnknown : ProEntity2D
    {
        public ProEntity2DUnknown(IntPtr handle):base(handle,ApiFreeDummy)
        {
        }

        /// <summary>
        /// Does nothing, so this wrapper leaves the native entity's lifetime to other code.
        /// </summary>
        private static void ApiFreeDummy(IntPtr handle)
        {
        }
    }
}
