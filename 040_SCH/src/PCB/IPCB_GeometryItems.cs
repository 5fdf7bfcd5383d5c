/*
 * Declares a dispatch collection of geometry items: Count gives the size, and Internal_Item
 * returns an untyped object for a given index.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GeometryItems
    {
        [DispId(513469)]
        int Count();
        [DispId(513470)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Item(
            int argIndex);

    }
}
