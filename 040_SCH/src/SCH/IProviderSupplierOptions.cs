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
    /// All four members return strings, the GUIDs included.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProviderSupplierOptions
    {
        [DispId(0x7d6cf)]
        string GetFilename();
        [DispId(0x7d6d0)]
        string GetData();
        [DispId(0x7d6d4)]
        string GetGUID();
        [DispId(0x7d6d5)]
        string GetProviderSupplierGuid();
    }
}
