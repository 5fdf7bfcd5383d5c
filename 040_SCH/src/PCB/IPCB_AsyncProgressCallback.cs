/*
 * Declares the late-bound callback through which an asynchronous task reports its progress as two
 * doubles: the overall total and the current position.
 */
using System.Runtime.InteropServices;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_AsyncProgressCallback
    {
        [DispId(522539)]
        void SetTotalProgress(double argTotalProgress);

        [DispId(522540)]
        void SetCurrentProgress(double argCurrentProgress);
    }
}
