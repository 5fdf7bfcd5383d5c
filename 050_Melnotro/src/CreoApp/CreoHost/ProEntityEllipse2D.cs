/*
 * Managed view of a native 2D ellipse given by an origin and separate X and Y radii. The origin
 * setter passes the two coordinates as separate doubles, while the getter fills a two-element
 * array. Every accessor calls the native library on each use, with no managed cache. Constructors
 * create a new native ellipse, optionally setting the origin and both radii, or wrap an existing
 * handle.
 */
using System;
using System.Runtime.InteropServices;


namespace CreoApp.CreoHost
{
    public class ProEntityEllipse2D : ProEntity2D
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityEllipse2DWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityEllipse2DWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityEllipse2DWrapper_GetOrigin", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiGetOrigin(IntPtr handle,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityEllipse2DWrapper_GetXRadius", CallingConvention = CallingConvention.Cdecl)]
        private static extern double ApiGetXRadius(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityEllipse2DWrapper_GetYRadius", CallingConvention = CallingConvention.Cdecl)]
        private static extern double ApiGetYRadius(IntPtr handle);

        /// <summary>
        /// Takes X and Y as scalar arguments, unlike the array form used by ApiGetOrigin.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityEllipse2DWrapper_SetOrigin", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetOrigin(IntPtr handle, double originX, double originY);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityEllipse2DWrapper_SetXRadius", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetXRadius(IntPtr handle, double radius);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityEllipse2DWrapper_SetYRadius", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetYRadius(IntPtr handle, double radius);

        public ProEntityEllipse2D()
            : base(ApiCreate(), ApiDelete)
        {
        }

        /// <summary>
        /// The parameter named center is written through the origin setter, followed by RadiusX and
        /// then RadiusY.
        /// </summary>
        public ProEntityEllipse2D(Point2D center, double radiusX, double radiusY)
            : base(ApiCreate(), ApiDelete)
        {
            ApiSetOrigin(Handle, center.X, center.Y );
            ApiSetXRadius(Handle, radiusX);
            ApiSetYRadius(Handle, radiusY);
        }

        public ProEntityEllipse2D(IntPtr handle)
            : base(handle, ApiDelete)
        {
        }

        public Point2D Origin
        {
            get
            {
                // The native getter fills index 0 with X and index 1 with Y.
                double[] point = new double[2];
                ApiGetOrigin(Handle, point);
                return new Point2D(point[0], point[1]);
            }
            set
            {
                ApiSetOrigin(Handle, value.X, value.Y);
            }
        }

        /// <summary>
        /// The radius along X is read and written natively each time, with no managed check that it
        /// is positive.
        /// </summary>
        public double RadiusX
        {
            get
            {
                return ApiGetXRadius(Handle);
            }
            set
            {
                ApiSetXRadius(Handle, value);
            }
        }

        public double RadiusY
        {
            get
            {
                return ApiGetYRadius(Handle);
            }
            set
            {
                ApiSetYRadius(Handle, value);
            }
        }
    }
}
