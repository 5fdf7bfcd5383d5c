/*
 * Prints a waveform document through one method that takes IPrintParams by reference, so the host
 * can assign a different object back to the caller's variable.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWaveDocumentPrint
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(508067)]
        void Print(ref IPrintParams argPrintParams);
    }
}
