/*
 * Managed view of a native 2D arc defined by a center, a radius and start and end angles. Each
 * property getter and setter is a direct native call on the current handle, so nothing is cached
 * and every read reflects the native state. StartPoint and EndPoint are computed on the managed
 * side from those stored values. Constructors either create a new native arc, optionally filling
 * its four values, or adopt an existing handle; each registers ApiDelete as the free function with
 * the base.
 */
using System;
using System.Runtime.InteropServices;


namespace CreoApp.CreoHost
{
    public class ProEntityArc2D : ProEntity2D
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        /// <summary>
        /// The native getter writes X and then Y into a two-element array that the caller
        /// allocates.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_GetCenter", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiGetCenter(IntPtr handle,
                                                [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_GetStartAngle", CallingConvention = CallingConvention.Cdecl)]
        private static extern double ApiGetStartAngle(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_GetEndAngle", CallingConvention = CallingConvention.Cdecl)]
        private static extern double ApiGetEndAngle(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_GetRadius", CallingConvention = CallingConvention.Cdecl)]
        private static extern double ApiGetRadius(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_SetCenter", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetCenter(IntPtr handle,
                                                [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_SetStartAngle", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetStartAngle(IntPtr handle, double angle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_SetEndAngle", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetEndAngle(IntPtr handle, double angle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityArc2DWrapper_SetRadius", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetRadius(IntPtr handle, double radius);

        public ProEntityArc2D() : base(ApiCreate(), ApiDelete)
        {
        }

        /// <summary>
        /// Sets the center, start angle, end angle and radius in that order, each through a
        /// separate native call on the freshly created handle.
        /// </summary>
        public ProEntityArc2D(Point2D center, double startAngle, double endAngle, double radius)
            : base(ApiCreate(), ApiDelete)
        {
            ApiSetCenter(Handle, new double[] { center.X, center.Y });
            ApiSetStartAngle(Handle, startAngle);
            ApiSetEndAngle(Handle, endAngle);
            ApiSetRadius(Handle, radius);
        }

        /// <summary>
        /// Adopts an existing handle, as CreateFromHandle does for ARC entries. It registers the
        /// same ApiDelete as arcs this class creates.
        /// </summary>
        public ProEntityArc2D(IntPtr handle)
            : base(handle, ApiDelete)
        {
        }

        public Point2D Center
        {
            get
            {
                // Index 0 receives X and index 1 receives Y.
                double[] point = new double[2];
                ApiGetCenter(Handle, point);
                return new Point2D(point[0], point[1]);
            }
            set
            {
                ApiSetCenter(Handle, new double[] { value.X, value.Y });
            }
        }

        public double StartAngle
        {
            get
            {
                return ApiGetStartAngle(Handle);
            }
            set
            {
                ApiSetStartAngle(Handle, value);
            }
        }

        public double EndAngle
        {
            get
            {
                return ApiGetEndAngle(Handle);
            }
            set
            {
                ApiSetEndAngle(Handle, value);
            }
        }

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

        /// <summary>
        /// Computed as the center plus the radius times the unit vector at StartAngle. Math.Cos and
        /// Math.Sin take radians, so the stored angle is used as radians. Example: center (1, 2),
        /// radius 2 and start angle 0 give (3, 2). Each read of Center, Radius and StartAngle here
        /// is a separate native call, and Center is read twice.
        /// </summary>
        public Point2D StartPoint
        {
            get
            {
                return new Point2D(
                    Center.X + Radius * Math.Cos(StartAngle),
                    Center.Y + Radius * Math.Sin(StartAngle));
            }
        }

        /// <summary>
        /// Uses the same formula with EndAngle. With center (1, 2), radius 2 and end angle π/2, the
        /// result is about (1, 4), with a tiny X error from the floating-point cosine.
        /// </summary>
        public Point2D EndPoint
        {
            get
            {
                return new Point2D(
                    Center.X + Radius * Math.Cos(EndAngle),
                    Center.Y + Radius * Math.Sin(EndAngle));
            }
        }
    }
}
