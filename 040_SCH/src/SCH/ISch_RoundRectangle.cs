/*
 * Extends ISch_Rectangle with separate horizontal and vertical corner radii. Each radius is set
 * and read as a 32-bit signed integer under its own DispId, so the two radii can hold different
 * values.
 */
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_RoundRectangle

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_RoundRectangle : ISch_Rectangle
{

    [DispId(502869)]
    void SetState_CornerXRadius(
        [MarshalAs(UnmanagedType.I4)] [In] int argDistance);

    [DispId(502870)]
    void SetState_CornerYRadius(
        [MarshalAs(UnmanagedType.I4)] [In] int argDistance);

    [DispId(502871)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetState_CornerXRadius();

    [DispId(502872)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetState_CornerYRadius();

}
}
