/*
 * Exposes an indexed collection of copper bodies. GetCount gives its size, Internal_GetCopperBody
 * returns one body by index as an object, and ExportToString renders the whole list as text.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CopperBodyList
    {

        [DispId(0x7F210)]
        int GetCount();

        [DispId(0x7F211)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCopperBody(int argI);

        [DispId(0x7F26B)]
        string ExportToString();
    }

}
