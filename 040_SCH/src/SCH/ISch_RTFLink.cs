using System;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_RTFLink

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_RTFLink : ISch_RectangularGroup
{

    /// <summary>
    /// Calls go through IDispatch by this DispId, so the number, not the method name or its
    /// position, selects the member on the object.
    /// </summary>
    [DispId(502887)]
    string GetState_FileNameRTF();

    [DispId(502888)]
    string GetState_FullPathRTF();

    /// <summary>
    /// Sets only the file name; the full path is read back separately through GetState_FullPathRTF.
    /// </summary>
    [DispId(502889)]
    void SetState_FileNameRTF(
        [MarshalAs(UnmanagedType.BStr)] [In] String argFileName);

}
}
