/*
 * A group of waveform rows, read as a count plus an indexed getter that returns each row as an
 * untyped object, in the same shape IWaveSimDocument uses for its rows.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWaveRowGroup
    {
        [DispId(501846)]
        int GetProperty_RowCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501847)]
        object Internal_GetProperty_Row(int argIndex);
    }
}
