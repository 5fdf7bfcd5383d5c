/*
 * Declares a late-bound COM interface that adds, on top of DXP.IInterfaceList, an indexed getter
 * returning each options entry as an untyped object.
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
    public interface IProviderSupplierOptionsList : DXP.IInterfaceList
    {
        /// <summary>
        /// DispId 0x7d6d1 lies inside the numbering used by IProviderSupplierOptions.
        /// </summary>
        [DispId(0x7d6d1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProviderSupplierOptions(int argI);
    }
}
