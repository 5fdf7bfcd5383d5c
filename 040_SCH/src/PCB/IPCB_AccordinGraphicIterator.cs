/*
 * Provides two-step iteration with Internal_First and Internal_Next. Both return an untyped
 * IDispatch object that the caller casts, and both are hidden from IntelliSense but callable. No
 * count or end flag is declared, so the returned object is the only signal a caller receives.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_AccordinGraphicIterator
    {
        [DispId(510335), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_First();

        [DispId(510336), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Next();
    }
}
