/*
 * Declares two late-bound 3D contracts. A base shape holds a primitive kind code plus red, green,
 * blue and alpha floats. A shape collection counts meshes, extruded shapes, cylinders and spheres,
 * returns meshes by position, adds meshes, and reports a bounding box. Both can copy their state
 * into another object through CopyTo.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace PCB
{
// ----------------------------------------------------------------------
    // INTERFACE: IPCB_3DBaseShape
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DBaseShape
    {
        /// <summary>
        /// The primitive kind crosses the boundary as a raw int and is hidden from IntelliSense. No
        /// enum in this contract gives its values meaning.
        /// </summary>
        [DispId(0x0007ca10)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        int
            internal_GetState_PrimitiveKind();

        [DispId(0x0007ca11)]
        float
            GetState_ColorRed();

        [DispId(0x0007ca12)]
        float
            GetState_ColorGreen();

        [DispId(0x0007ca13)]
        float
            GetState_ColorBlue();

        [DispId(0x0007ca14)]
        float
            GetState_Alpha();

        [DispId(0x0007ca15)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        void
            SetState_PrimitiveKind(int argValue);

        [DispId(0x0007ca16)]
        void
            SetState_ColorRed(float argValue);

        [DispId(0x0007ca17)]
        void
            SetState_ColorGreen(float argValue);

        [DispId(0x0007ca18)]
        void
            SetState_ColorBlue(float argValue);

        [DispId(0x0007ca19)]
        void
            SetState_Alpha(float argValue);

        [DispId(0x0007ca1a)]
        void
            CopyTo(object argOther);

        /// <summary>
        /// Reads the three colour channels and a fourth float, named arg, in one call through out
        /// parameters instead of four separate getters.
        /// </summary>
        [DispId(0x0007ca3a)]
        void
            GetColor(out float argR, out float argG, out float argB, out float arg);
    }
}

namespace PCB
{
// ----------------------------------------------------------------------
    // INTERFACE: IPCB_3DShapeCollection
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DShapeCollection
    {
        [DispId(0x0007ca2b)]
        int
            GetState_MeshCount();

        [DispId(0x0007ca2c)]
        int
            GetState_ExtrudedCount();

        [DispId(0x0007ca2d)]
        int
            GetState_CylinderCount();

        [DispId(0x0007ca2e)]
        int
            GetState_SphereCount();

        [DispId(0x0007ca2f)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        void
            CopyTo(object argOther);

        /// <summary>
        /// Returns a mesh by integer position as object, and pairs with GetState_MeshCount when
        /// walking the meshes.
        /// </summary>
        [DispId(0x0007ca30)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_GetState_MeshByPosition(int argPos);

        [DispId(0x0007ca31)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_AddMesh();

        /// <summary>
        /// Count is a separate call from the four per-kind counts, and this contract does not say
        /// how they relate.
        /// </summary>
        [DispId(0x0007ca32)]
        int
            Count();

        /// <summary>
        /// The box comes back as six out floats: minimum X, Y and Z first, then maximum X, Y and Z.
        /// </summary>
        [DispId(0x0007ca33)]
        void
            GetBounds(out float argMinX, out float argMinY, out float argMinZ, out float argMaxX, out float argMaxY, out float argMaxZ);
    }
}
