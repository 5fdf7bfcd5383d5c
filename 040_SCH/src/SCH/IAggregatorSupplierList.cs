/*
 * Gives indexed access to a list of aggregator suppliers; each element comes back as an untyped
 * object, so callers cast it before use.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAggregatorSupplierList : DXP.IInterfaceList
    {
        [DispId(513648)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAggregatorSupplier(int argI);
    }
}
