/*
 * Declares the callback registered through ITreeList.SetGetStringValueCallback, which turns an
 * opaque pointer and a column index into BSTR text.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Events
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("49569950-131B-49CF-B277-74C0B6D45644")]
    public interface IGetStringValueCallback
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        string Invoke([In] IntPtr data, int column);
    }
}
