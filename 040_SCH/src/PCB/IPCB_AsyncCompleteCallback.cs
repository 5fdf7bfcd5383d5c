/*
 * Declares the late-bound callback that receives the outcome of an asynchronous task. One method
 * takes the result object on success, and the other takes an error message and a call stack as two
 * BSTR strings on failure.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_AsyncCompleteCallback
    {
        [DispId(522523)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AsyncComplete([MarshalAs(UnmanagedType.Struct)] object argManufacturingInfo);

        [DispId(523007)]
        void AsyncError([MarshalAs(UnmanagedType.BStr)] string argErrorMessage, [MarshalAs(UnmanagedType.BStr)] string argCallStack);
    }
}
