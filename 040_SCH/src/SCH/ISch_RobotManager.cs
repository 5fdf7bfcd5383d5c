/*
 * Posts a message between objects over IDispatch in one of two forms: with the source, destination
 * and payload as COM objects, or with all three as BSTR strings. Both forms carry a 16-bit
 * unsigned message ID, so IDs run from 0 to 65535.
 */
using System;
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_RobotManager 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_RobotManager
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(508098)]
    void SendMessage(
        [In] object argSource,
        [In] object argDestination,
        [MarshalAs(UnmanagedType.U2)] [In] ushort argMessageID,
        [In] object argMessageData);

    /// <summary>
    /// This string-only form is the visible one; the object-based SendMessage is hidden from
    /// IntelliSense.
    /// </summary>
    [DispId(510188)]
    void SendMessageByHandle(
        [MarshalAs(UnmanagedType.BStr)] [In] String argSource,
        [MarshalAs(UnmanagedType.BStr)] [In] String argDestination,
        [MarshalAs(UnmanagedType.U2)] [In] ushort argMessageID,
        [MarshalAs(UnmanagedType.BStr)] [In] String argMessageData);

}
}
