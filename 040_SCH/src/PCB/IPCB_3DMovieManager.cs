/*
 * Gives access to the set of 3D movies: a count, an iterator, and lookup by int ID or by BSTR
 * name. Each lookup returns an untyped IDispatch object that the caller casts. The current movie
 * is tracked by ID through a getter and a setter.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DMovieManager
    {
        [DispId(505717), TypeLibFunc(1)]
        int GetState_Count();

        [DispId(505718), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Get3DMovieIterator();

        [DispId(505719), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_3DMovieById(int argId);

        [DispId(505720), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_3DMovieByName([In][MarshalAs(UnmanagedType.BStr)] string argName);

        [DispId(505721), TypeLibFunc(1)]
        int GetState_CurrentMovieID();

        /// <summary>
        /// The current movie is stored as an int ID, not as a reference. It uses the same int type
        /// that Internal_GetState_3DMovieById takes.
        /// </summary>
        [DispId(505722), TypeLibFunc(1)]
        void SetState_CurrentMovieID(int argId);
    }
}
