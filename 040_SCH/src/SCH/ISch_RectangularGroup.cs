/*
 * Adds a width and a height to ISch_ParametrizedGroup as two setter and getter pairs. Each value
 * is marshalled as a 32-bit signed integer under its own DispId, so X and Y are set and read
 * independently.
 */
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_RectangularGroup 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_RectangularGroup : ISch_ParametrizedGroup
{

    [DispId(502054)]
    void SetState_XSize(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [DispId(502055)]
    void SetState_YSize(
        [MarshalAs(UnmanagedType.I4)] [In] int argValue);

    [DispId(502056)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetState_XSize();

    [DispId(502057)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetState_YSize();

}
}
