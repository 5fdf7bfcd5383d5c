/*
 * Describes a collection of 3D shapes. It keeps separate counts for meshes, extruded shapes,
 * cylinders and spheres, plus a total Count. It also offers CopyTo into another IDispatch object,
 * mesh access by int position, mesh creation and a float bounding box. Only meshes have accessors
 * and a creator here; the other kinds appear only as counts.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DShapeCollection
    {
        [DispId(510507), TypeLibFunc(1)]
        int GetState_MeshCount();

        [DispId(510508), TypeLibFunc(1)]
        int GetState_ExtrudedCount();

        [DispId(510509), TypeLibFunc(1)]
        int GetState_CylinderCount();

        [DispId(510510), TypeLibFunc(1)]
        int GetState_SphereCount();

        [DispId(510511), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CopyTo([MarshalAs(UnmanagedType.IDispatch)] object argOther);

        [DispId(510512), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_MeshByPosition(int argPos);

        [DispId(510513), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddMesh();

        /// <summary>
        /// Count is a plain method, unlike the GetState_ counters, and no relation between it and
        /// them is declared.
        /// </summary>
        [DispId(510514), TypeLibFunc(1)]
        int Count();

        /// <summary>
        /// Six floats come back in the order minimum X, Y, Z and then maximum X, Y, Z, the same
        /// order as the mesh GetBounds.
        /// </summary>
        [DispId(510515), TypeLibFunc(1)]
        void GetBounds(out float argMinX, out float argMinY, out float argMinZ, out float argMaxX, out float argMaxY, out float argMaxZ);
    }
}
