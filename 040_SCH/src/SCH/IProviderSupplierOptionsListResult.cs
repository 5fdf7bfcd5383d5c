/*
 * Declares a late-bound COM interface that extends IPartCatalog2Result with one member. That
 * member returns the options list as an untyped object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProviderSupplierOptionsListResult : IPartCatalog2Result
    {
        [DispId(0x7d6d2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProviderSupplierOptionsList();
    }
}
