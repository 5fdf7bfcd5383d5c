/*
 * Declares a dispatch interface with the single member BeforeStart. Its DispId 0x7c45f comes right
 * after IProcessFlow_Internal's last one, 0x7c45e.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProcessFlow_CustomEventsOnly
    {
        [DispId(0x7c45f)]
        void BeforeStart();
    }
}
