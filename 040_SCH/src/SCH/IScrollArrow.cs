/*
 * Describes a scroll arrow primitive that extends SCH.IPrimitive with its parent legend, a
 * direction code and two flags, for visibility and mouse-over. The parent and the direction can
 * only be read and are hidden from IntelliSense. Each flag has a getter and setter pair marshalled
 * as VariantBool.
 */
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface IScrollArrow

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IScrollArrow : SCH.IPrimitive
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(507798)]
    object Internal_GetProperty_ParentLegend();

    /// <summary>
    /// The direction is a raw 32-bit integer and has no setter.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(507799)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Internal_GetProperty_Direction();

    [DispId(507800)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetProperty_Visible();

    [DispId(507801)]
    void SetProperty_Visible(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [DispId(507802)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetProperty_MouseOver();

    [DispId(507803)]
    void SetProperty_MouseOver(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

}
}
