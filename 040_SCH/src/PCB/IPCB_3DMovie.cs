/*
 * Describes a 3D movie with a BSTR name, an int movie ID, a frame rate, a duration and a key-frame
 * count. Key frames can be reached by position, through an iterator, as the next or previous frame
 * around a given time, or as a frame interpolated at a given time. New frames come from
 * Internal_CreateNewKeyFrame. Every frame-returning member is a hidden Internal_ method typed as
 * object, so callers cast the result.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DMovie
    {
        [DispId(505699), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetState_Name();

        [DispId(505700), TypeLibFunc(1)]
        void SetState_Name([In][MarshalAs(UnmanagedType.BStr)] string argName);

        [DispId(505701), TypeLibFunc(1)]
        int GetState_KeyFrameCount();

        [DispId(505702), TypeLibFunc(1)]
        int GetState_MovieId();

        /// <summary>
        /// Takes an int index and returns an untyped IDispatch object.
        /// </summary>
        [DispId(505703), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_KeyFrameByPos(int argId);

        [DispId(505704), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateNewKeyFrame();

        [DispId(505705), TypeLibFunc(1)]
        double GetState_Duration();

        /// <summary>
        /// Takes a double time and an interpolation method as a raw int. That int has the same type
        /// as the one read and written by the FrameInterpolationMethod getter and setter, so the
        /// same numbers apply to both.
        /// </summary>
        [DispId(505706), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_InterpolatedKeyFrame(double argTime, int argMethod);

        [DispId(505707), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetKeyFrameIterator();

        [DispId(505708), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_FrameInterpolationMethod();

        [DispId(505709), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_FrameInterpolationMethod(int argMethod);

        [DispId(505710), TypeLibFunc(1)]
        int GetState_FrameRate();

        [DispId(505711), TypeLibFunc(1)]
        void SetState_FrameRate(int argRate);

        /// <summary>
        /// Both neighbour lookups take a double time, as the interpolation call does, and return an
        /// untyped object that the caller casts.
        /// </summary>
        [DispId(505712), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetState_NextKeyFrame(double argTime);

        [DispId(505713), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_GetState_PrevKeyFrame(double argTime);

        /// <summary>
        /// Returns a VARIANT_BOOL, which the marshaller converts to a .NET bool.
        /// </summary>
        [DispId(505714), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetState_IsCurrent();
    }
}
