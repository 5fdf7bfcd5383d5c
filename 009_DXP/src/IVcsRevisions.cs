/*
 * Declares an IDispatch view of a revision collection. Clear and Add change its contents, GetCount
 * gives its size, and Internal_GetItems returns the entry at an index as an untyped object to
 * cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVcsRevisions
    {
        [DispId(1162)]
        void Clear();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1163)]
        void Add([In] object argItem);

        [DispId(1164)]
        int GetCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1165)]
        object Internal_GetItems([In] int argIndex);
    }
}
