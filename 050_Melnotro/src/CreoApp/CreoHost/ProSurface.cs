using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// A surface (face) of a solid: its normal and the edges of its contours.
    /// </summary>
    public class ProSurface : CreoApiObject
    {
        /// <summary>Side of a surface an appearance or texture is set on; passed to the native side as int.</summary>
        public enum Side
        {
            FRONT = 0,
            BACK = 1,
        }

        delegate void EdgeCallBack(IntPtr edge);

        const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

        [DllImport(LibraryName, EntryPoint = "ProSurfaceWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiFree(IntPtr surface);
        [DllImport(LibraryName, EntryPoint = "ProSurfaceWrapper_NormalGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiNormalGet(IntPtr surface, double[] normal);
        [DllImport(LibraryName, EntryPoint = "ProSurfaceWrapper_ContourEdgesVisit", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiContourEdgesVisit(IntPtr surface, EdgeCallBack callBack);

        public ProSurface(IntPtr handle) : base(handle, ApiFree)
        {
        }

        /// <summary>Unit normal of the surface (at its parametric middle for curved surfaces).</summary>
        public Point3D Normal
        {
            get
            {
                double[] normal = new double[3];
                ApiNormalGet(Handle, normal);
                return new Point3D(normal[0], normal[1], normal[2]);
            }
        }

        /// <summary>The edges of all contours of the surface; each one owns its native handle.</summary>
        public List<ProEdge> ContourEdges
        {
            get
            {
                var edges = new List<ProEdge>();
                EdgeCallBack callBack = edge => edges.Add(new ProEdge(edge));
                ApiContourEdgesVisit(Handle, callBack);
                return edges;
            }
        }
    }

    /// <summary>
    /// The geometry data of a surface: its type and, for planes, the plane's axes and origin.
    /// </summary>
    public class ProSurfaceData : CreoApiObject
    {
        const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

        [DllImport(LibraryName, EntryPoint = "ProSurfacedataWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiFree(IntPtr surfaceData);
        [DllImport(LibraryName, EntryPoint = "ProSurfacedataWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiTypeGet(IntPtr surfaceData);
        [DllImport(LibraryName, EntryPoint = "ProSurfacedataWrapper_PlaneDataGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiPlaneDataGet(IntPtr surfaceData, double[] e1, double[] e2, double[] e3, double[] origin);

        public ProSurfaceData(IntPtr handle) : base(handle, ApiFree)
        {
        }

        public ProSrftype Type => (ProSrftype)ApiTypeGet(Handle);

        /// <summary>Axes and origin of a plane; all zero for other surface types.</summary>
        public ProSurfaceDataPlaneData PlaneData
        {
            get
            {
                double[] e1 = new double[3], e2 = new double[3], e3 = new double[3], origin = new double[3];
                ApiPlaneDataGet(Handle, e1, e2, e3, origin);
                return new ProSurfaceDataPlaneData
                {
                    E1 = new Point3D(e1[0], e1[1], e1[2]),
                    E2 = new Point3D(e2[0], e2[1], e2[2]),
                    E3 = new Point3D(e3[0], e3[1], e3[2]),
                    Origin = new Point3D(origin[0], origin[1], origin[2]),
                };
            }
        }
    }
}
