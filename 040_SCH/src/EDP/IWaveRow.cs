/*
 * Dispatch interface over one row of a waveform display. It returns the row's signal as an untyped
 * object and reports through separate flags whether the row is compound, a group, a comparison or
 * an editable group.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWaveRow
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501841)]
        object Internal_GetProperty_SignalInterface();

        [DispId(501842)]
        bool IsCompoundRow();

        [DispId(501843)]
        bool IsGroupRow();

        [DispId(501844)]
        bool IsCompareRow();

        [DispId(501845)]
        bool IsEditableGroup();
    }
}
