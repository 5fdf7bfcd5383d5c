/*
 * Declares the late-bound handle to an asynchronous task. Callers register completion and progress
 * callbacks, start the task with Run, stop it with Terminate, and check IsTerminated. Callbacks
 * cross the boundary as objects marshaled as VARIANT structs, so nothing in these signatures ties
 * them to the callback interfaces.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_AsyncTask
    {
        [DispId(522474)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_GetOnComplete();

        /// <summary>
        /// Takes a plain object, so any value can be passed here. The declaration does not check
        /// that it implements IPCB_AsyncCompleteCallback.
        /// </summary>
        [DispId(522475)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetOnComplete([MarshalAs(UnmanagedType.Struct)] object argCallback);

        [DispId(522476)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_GetOnProgress();

        [DispId(522477)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetOnProgress([MarshalAs(UnmanagedType.Struct)] object argCallback);

        [DispId(522478)]
        void Run();

        [DispId(522611)]
        void Terminate();

        [DispId(522612)]
        bool IsTerminated();
    }
}
