using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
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
    /// Extends IPartCatalog2Result, and the options list comes back as object.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProviderSupplierOptionsListResult : IPartCatalog2Result
    {
        [DispId(0x7d6d2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProviderSupplierOptionsList();
    }
}
