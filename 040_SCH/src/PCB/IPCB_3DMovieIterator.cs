/*
 * Walks a sequence over IDispatch. Internal_GetCurrent returns the current item as an untyped
 * object that the caller casts, and MoveNext returns a VARIANT_BOOL that is marshalled to a .NET
 * bool.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DMovieIterator
    {
        [DispId(505715), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCurrent();

        [DispId(505716), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool MoveNext();
    }
}
