/*
 * Describes a selection button primitive that extends SCH.IPrimitive with a parent plot, which can
 * only be read, comes back as an untyped object and is hidden from IntelliSense. It also adds a
 * visibility flag with a getter and setter marshalled as VariantBool.
 */
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISelectionButton

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISelectionButton : SCH.IPrimitive
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(507810)]
    object Internal_GetProperty_ParentPlot();

    [DispId(507811)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetProperty_Visible();

    [DispId(507812)]
    void SetProperty_Visible(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

}
}
