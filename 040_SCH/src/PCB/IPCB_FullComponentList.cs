/*
 * Declares a late-bound dispatch interface that pairs an item count with an indexed getter;
 * Internal_GetItem returns a plain object, so callers must cast it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_FullComponentList
    {
        [DispId(522340)]
        int GetCount();
        [DispId(522341)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItem(
            int argIndex);

    }
}
