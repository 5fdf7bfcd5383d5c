/*
 * Extends the grid manager dispatch interface with a per-grid boolean flag. The flag is read by
 * GetIsLibComponentGridnGuide and written by its Set counterpart, and both take the grid as an
 * untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GridManagerPcbLib : IPCB_GridManager
    {
        [DispId(524337)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetIsLibComponentGridnGuide(
            object argGrid);
        [DispId(524338)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetIsLibComponentGridnGuide(
            object argGrid,
            bool argValue);

    }
}
