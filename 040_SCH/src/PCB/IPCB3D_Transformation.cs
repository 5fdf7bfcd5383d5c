/*
 * Declares a late-bound COM contract for a 3D transformation object that is changed in place: all
 * twelve values can be set at once, or it can be reset to identity, translated, rotated, mirrored,
 * or combined with another transformation. Every method returns an int marshalled as an HRESULT
 * error code, so a failure arrives as a value rather than an exception and callers must check it.
 * Calls go through IDispatch by DispId, so the DispId numbers must match the server, not the
 * member order or names.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB3D_Transformation
    {
        /// <summary>
        /// Twelve doubles are passed in the order of their names, arg11 through arg34, which is
        /// three groups of four.
        /// </summary>
        [DispId(506239), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.Error)]
        int SetValues(double arg11, double arg12, double arg13, double arg14, double arg21, double arg22, double arg23, double arg24, double arg31, double arg32, double arg33, double arg34);

        [DispId(506240), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.Error)]
        int Translate(double argX, double argY, double argZ);

        [DispId(506241), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.Error)]
        int Rotate(double argX, double argY, double argZ, double argngle);

        [DispId(506242), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.Error)]
        int SetIdentity();

        [DispId(506243), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.Error)]
        int FillGlobalTransformation();

        /// <summary>
        /// Multiply and PreMultiply take the other transformation as a plain object, so the
        /// compiler accepts any value. They are hidden from IntelliSense but can still be called.
        /// </summary>
        [DispId(520132)]
        [return: MarshalAs(UnmanagedType.Error)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Multiply(object argtransform);

        [DispId(520133)]
        [return: MarshalAs(UnmanagedType.Error)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int PreMultiply(object argtransform);

        [DispId(520134)]
        [return: MarshalAs(UnmanagedType.Error)]
        int MirrorByPoint(double argX, double argY, double argZ);

        /// <summary>
        /// Every argument is a double, so the compiler cannot catch a swapped argument.
        /// MirrorByAxis takes a point and then a direction, and MirrorByPlane takes an origin and
        /// then a normal.
        /// </summary>
        [DispId(520135)]
        [return: MarshalAs(UnmanagedType.Error)]
        int MirrorByAxis(double argX, double argY, double argZ, double argxDir, double argyDir, double argzDir);

        [DispId(520136)]
        [return: MarshalAs(UnmanagedType.Error)]
        int MirrorByPlane(double argxOrigin, double argyOrigin, double argzOrigin, double argxNormal, double argyNormal, double argzNormal);
    }
}
