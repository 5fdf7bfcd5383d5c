/*
 * Event data for a focused-row change: the old and new row handles and row data, plus a Cancel
 * flag that handlers may set.
 */
using System;

namespace Melnotro.Controls.Wpf;

public class GridFocusedRowChangingArgs : EventArgs
{
    /// <summary>
    /// Note the parameter order: new row data comes before old row data.
    /// </summary>
    public GridFocusedRowChangingArgs(int oldRowHandle, int newRowHandle, object newRowData, object oldRowData)
    {
        OldRowHandle = oldRowHandle;
        NewRowHandle = newRowHandle;
        NewRowData = newRowData;
        OldRowData = oldRowData;
        Cancel = false;
    }

    public int NewRowHandle { get; }
    public int OldRowHandle { get; }
    public object NewRowData { get; }
    public object OldRowData { get; }

    public bool Cancel { get; set; }
}
