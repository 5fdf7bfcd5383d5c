/*
 * Describes the shared state of a 3D shape over IDispatch. That state is a primitive kind stored
 * as a raw int and a colour held as four floats (red, green, blue and alpha), each with its own
 * getter and setter; GetColor reads all four in one call. CopyTo pushes this shape's state into
 * another object passed as IDispatch. IPCB_3TorvoTraMesh inherits this contract.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DBaseShape
    {
        /// <summary>
        /// The kind is a bare int with a hidden getter and setter, and no enum is declared here, so
        /// callers pass numbers that the server understands.
        /// </summary>
        [DispId(510480), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_PrimitiveKind();

        [DispId(510481), TypeLibFunc(1)]
        float GetState_ColorRed();

        [DispId(510482), TypeLibFunc(1)]
        float GetState_ColorGreen();

        [DispId(510483), TypeLibFunc(1)]
        float GetState_ColorBlue();

        [DispId(510484), TypeLibFunc(1)]
        float GetState_Alpha();

        [DispId(510485), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PrimitiveKind(int argValue);

        [DispId(510486), TypeLibFunc(1)]
        void SetState_ColorRed(float argValue);

        [DispId(510487), TypeLibFunc(1)]
        void SetState_ColorGreen(float argValue);

        [DispId(510488), TypeLibFunc(1)]
        void SetState_ColorBlue(float argValue);

        [DispId(510489), TypeLibFunc(1)]
        void SetState_Alpha(float argValue);

        [DispId(510490), TypeLibFunc(1)]
        void CopyTo([MarshalAs(UnmanagedType.IDispatch)] object argOther);

        /// <summary>
        /// Reads the colour in one IDispatch round trip instead of four. The out floats follow the
        /// R, G, B order of their names, then a fourth float.
        /// </summary>
        [DispId(510522), TypeLibFunc(1)]
        void GetColor(out float argR, out float argG, out float argB, out float arg);
    }
}
