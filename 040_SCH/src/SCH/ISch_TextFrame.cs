/*
 * Extends ISch_Rectangle with the layout of framed text: font ID, colour, alignment, word wrap,
 * border, clipping and margins. From FontId through ClipToRect, each getter sits six DispIds after
 * its setter; for example, SetState_FontId is 502205 and GetState_FontId is 502211. Margins come
 * in two forms: a rectangle through SetState_TextMargins and a single integer through
 * SetState_TextMargin, each under its own DispId pair.
 */
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_TextFrame 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_TextFrame : ISch_Rectangle
{

    [DispId(502205)]
    void SetState_FontId(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    /// <summary>
    /// Colour and alignment are raw 32-bit integers hidden from IntelliSense, so an out-of-range
    /// code is not rejected on this side.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502206)]
    void SetState_TextColor(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502207)]
    void SetState_Alignment(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [DispId(502208)]
    void SetState_WordWrap(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    /// <summary>
    /// This ShowBorder is DispId 502209, separate from ISch_RichTextDocument's ShowBorder (502885),
    /// although both interfaces derive from ISch_Rectangle.
    /// </summary>
    [DispId(502209)]
    void SetState_ShowBorder(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [DispId(502210)]
    void SetState_ClipToRect(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [DispId(502211)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetState_FontId();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502212)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_TextColor();

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(502213)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetState_Alignment();

    [DispId(502214)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_WordWrap();

    [DispId(502215)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_ShowBorder();

    [DispId(502216)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_ClipToRect();

    /// <summary>
    /// The margins rectangle goes across as an SCH.ICoordRect interface pointer.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(510186)]
    void SetState_TextMargins(
        [MarshalAs(UnmanagedType.Interface)] [In] SCH.ICoordRect argValue);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(510187)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SCH.ICoordRect Internal_GetState_TextMargins();

    /// <summary>
    /// The single integer margin is a separate DispId pair (510308, 510309) from the rectangle
    /// form.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(510308)]
    void SetState_TextMargin(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [DispId(510309)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetState_TextMargin();
}
}
