/*
 * Gets and sets per-corner enable flags of a rectangular custom shape. Each corner is chosen by an
 * int index, and the valid range is left to the host, since nothing here checks it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CustomShapeRectParameters
    {
        [DispId(529942)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_CornerEnabled(int argCorner);
        [DispId(529946)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CornerEnabled(int argCorner, bool argValue);
    }
}
