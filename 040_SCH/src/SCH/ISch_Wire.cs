/*
 * Extends ISch_BasicPolyline with per-segment compilation masking, auto-wire and end-point editing
 * flags, an underline colour, and calls to order cross-overs and reset masked segments. Masked
 * segments are read and written by a 32-bit index, while ResetCompilationMaskedSegments and
 * OrderCrossOverArray take no arguments.
 */
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_Wire 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_Wire : ISch_BasicPolyline
{

    /// <summary>
    /// The index is not range-checked on this side, so a value outside the segments reaches the
    /// server as it is.
    /// </summary>
    [DispId(502275)]
    void SetState_CompilationMaskedSegment(
        [MarshalAs(UnmanagedType.I4)] [In] int argIndex,
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [DispId(502276)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_CompilationMaskedSegment(
        [MarshalAs(UnmanagedType.I4)] [In] int argIndex);

    [DispId(502277)]
    void SetState_AutoWire(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [DispId(502278)]
    void SetState_EditingEndPoint(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    /// <summary>
    /// The underline colour is a raw 32-bit signed integer hidden from IntelliSense.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502279)]
    void SetState_UnderlineColor(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [DispId(502280)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_AutoWire();

    [DispId(502281)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_EditingEndPoint();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502282)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_UnderlineColor();

    [DispId(502283)]
    void OrderCrossOverArray();

    [DispId(502284)]
    void ResetCompilationMaskedSegments();
}
}
