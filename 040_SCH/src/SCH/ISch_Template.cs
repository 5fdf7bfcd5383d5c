using System;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_Template 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_Template : ISch_GraphicalObject
{

    /// <summary>
    /// Only the file name is stored as text; whether the file is loaded is up to the host.
    /// </summary>
    [DispId(502982)]
    void SetState_FileName(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    [DispId(502983)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_FileName();
}
}
