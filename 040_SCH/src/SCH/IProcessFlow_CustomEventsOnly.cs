using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.Versioning;
using Shared;
using DXP;
using NexusCore;
using SCH;
using DSN;
using PCB;
using PI;
using MDI;
using NXH;
using NXBusTracer;
using Vault;

namespace SCH
{
    /// <summary>
    /// Holds only BeforeStart, under a DispId apart from the main flow members.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProcessFlow_CustomEventsOnly
    {
        [DispId(0x7c45f)]
        void BeforeStart();
    }
}
