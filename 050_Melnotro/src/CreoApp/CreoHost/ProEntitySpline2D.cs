/*
 * Managed view of a native 2D spline: its interpolation points, a tangency mode, and start and end
 * tangent angles. Each property forwards straight to the native library on every access, so no
 * value is cached. Points are exchanged as two parallel X and Y arrays plus a count; they are read
 * in two steps (count, then fill) and written in one call. The tangency mode is an enum carried
 * across as an int. Constructors either create a native spline or adopt an existing handle, and
 * both register ApiDelete as the free function.
 */
using System;

using System.Runtime.InteropServices;


namespace CreoApp.CreoHost
{
    public class ProEntitySpline2D : ProEntity2D
    {
        /// <summary>
        /// Values match the native integer codes by position, from NONE at 0 to PERIODIC at 4.
        /// </summary>
        public enum TangencyType
        {
            NONE = 0,
            START,
            END,
            BOTH,
            PERIODIC
        }

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        /// <summary>
        /// Returns the tangency mode as a raw int, which TanType casts to TangencyType.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_GetTanType", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiGetTanType(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_GetNumPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiGetNumPoints(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_GetStartTangentAngle", CallingConvention = CallingConvention.Cdecl)]
        private static extern double ApiGetStartTangentAngle(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_GetEndTangentAngle", CallingConvention = CallingConvention.Cdecl)]
        private static extern double ApiGetEndTangentAngle(IntPtr handle);

        /// <summary>
        /// Both arrays must hold numPoints doubles; SizeParamIndex 3 points at that count argument.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_GetPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiGetPoints(IntPtr handle,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] pointCoords0,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] pointCoords1,
            int numPoints);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_SetTanType", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetTanType(IntPtr handle, int tangencyType);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_SetStartTangentAngle", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetStartTangentAngle(IntPtr handle, double angle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_SetEndTangentAngle", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetEndTangentAngle(IntPtr handle, double angle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntitySpline2DWrapper_SetPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSetPoints(IntPtr handle,
            [MarshalAs(UnmanagedType.LPArray)] double[] pointCoords0,
            [MarshalAs(UnmanagedType.LPArray)] double[] pointCoords1,
            int countPoints);

        /// <summary>
        /// Creates a native spline without setting any points, tangency or angles; callers fill
        /// those in through the properties.
        /// </summary>
        public ProEntitySpline2D()
            : base(ApiCreate(), ApiDelete)
        {
        }

        public ProEntitySpline2D(IntPtr handle)
            : base(handle, ApiDelete)
        {
        }

        public TangencyType TanType
        {
            get
            {
                // The cast is unchecked, so a code outside 0 to 4 comes back as an unnamed
                // TangencyType value rather than an error.
                return (TangencyType)ApiGetTanType(Handle);
            }
            set
            {
                // Sends the enum's underlying integer, for example 3 for BOTH.
                ApiSetTanType(Handle, (int)value);
            }
        }

        /// <summary>
        /// Read and written independently of TanType; nothing here ties the angle to the tangency
        /// mode.
        /// </summary>
        public double StartTangentAngle
        {
            get
            {
                return ApiGetStartTangentAngle(Handle);
            }
            set
            {
                ApiSetStartTangentAngle(Handle, value);
            }
        }

        public double EndTangentAngle
        {
            get
            {
                return ApiGetEndTangentAngle(Handle);
            }
            set
            {
                ApiSetEndTangentAngle(Handle, value);
            }
        }

        public Point2D[] Points
        {
            get
            {
                // The count is read first so both buffers match what the native spline holds. With
                // three points, both arrays hold three doubles, and the loop pairs index i of each
                // into one Point2D.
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
                ApiSetPoints(Handle, pointCoords0, pointCoords1, value.Length);
            }
        }
    }
}
