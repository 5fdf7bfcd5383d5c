/*
 * Declares the COM contract for a placed symbol with an orientation, a symbol kind, mirroring, a
 * line width and an integer scale factor. Orientation, symbol kind and line width are hidden from
 * IntelliSense, set as raw integers and read through Internal_ getters. Each getter sits five
 * DispIds after its setter; for example, SetState_Orientation is 502972 and
 * Internal_GetState_Orientation is 502977.
 */
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_Symbol 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_Symbol : ISch_GraphicalObject
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502972)]
    void SetState_Orientation(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502973)]
    void SetState_Symbol(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [DispId(502974)]
    void SetState_IsMirrored(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502975)]
    void SetState_LineWidth(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    /// <summary>
    /// The scale factor is an integer, so a fractional scale cannot be passed through this call.
    /// </summary>
    [DispId(502976)]
    void SetState_ScaleFactor(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502977)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_Orientation();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502978)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_Symbol();

    [DispId(502979)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_IsMirrored();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502980)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_LineWidth();

    [DispId(502981)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetState_ScaleFactor();
}
}
