/*
 * Declares a late-bound query that reports, as a boolean, whether the host is in test mode.
 */
using System.Runtime.InteropServices;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_AutoTestSupport
    {
        [DispId(520289)]
        bool InTestMode();
    }
}
