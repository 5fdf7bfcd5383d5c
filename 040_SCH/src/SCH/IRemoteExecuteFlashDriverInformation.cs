/*
 * Declares a late-bound COM interface holding a flash base address and a flash size, each as a
 * 32-bit uint with a setter and a getter.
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
    public interface IRemoteExecuteFlashDriverInformation
    {
        [DispId(0x7c341)]
        void SetFlashDriverFlashBaseAddress(uint argBaseAddress);
        [DispId(0x7c342)]
        void SetFlashDriverFlashSize(uint argSize);
        [DispId(0x7c343)]
        uint GetFlashDriverFlashBaseAddress();
        [DispId(0x7c344)]
        uint GetFlashDriverFlashSize();
    }
}
