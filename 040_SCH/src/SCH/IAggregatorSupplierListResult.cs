/*
 * A part-catalog result whose payload is an aggregator supplier list, returned as an untyped
 * object that callers must cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAggregatorSupplierListResult : IPartCatalog2Result
    {
        [DispId(513649)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAggregatorSupplierList();
    }
}
