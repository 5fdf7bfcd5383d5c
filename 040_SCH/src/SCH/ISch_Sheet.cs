/*
 * Extends ISch_Document with sheet-level access to wire and bus connections, a polyline
 * optimisation call, a harness-definitions-changed flag and three GUID strings. The flag has no
 * bool setter: it is read with GetState_HarnessDefinitionsChanged and changed only through the
 * separate Raise_ and Reset_ calls.
 */
using System;
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_Sheet 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_Sheet : ISch_Document
{

    /// <summary>
    /// Connections come back as untyped objects that the caller must cast.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502533)]
    object Internal_GetState_WireConnections();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502534)]
    object Internal_GetState_BusConnections();

    [DispId(502535)]
    void OptimizeUseOfPolylines();

    [DispId(502536)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_HarnessDefinitionsChanged();

    [DispId(502537)]
    void Reset_HarnessDefinitionsChanged();

    [DispId(502538)]
    void Raise_HarnessDefinitionsChanged();

    /// <summary>
    /// Each GUID has a getter and a setter under separate DispIds. The setters sit in a higher
    /// DispId range than the getters, and neither side checks the string's format.
    /// </summary>
    [DispId(502539)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_ReleaseVaultGUID();

    [DispId(502540)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_ReleaseItemGUID();

    [DispId(502541)]
    [return: MarshalAs(UnmanagedType.BStr)]
    String GetState_ItemRevisionGUID();

    [DispId(508232)]
    void SetState_ItemRevisionGUID(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    [DispId(508233)]
    void SetState_ReleaseItemGUID(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

    [DispId(508234)]
    void SetState_ReleaseVaultGUID(
        [MarshalAs(UnmanagedType.BStr)] [In] String argValue);

}
}
