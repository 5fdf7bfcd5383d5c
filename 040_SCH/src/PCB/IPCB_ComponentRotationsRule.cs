/*
 * Declares the late-bound COM contract for a rule that holds its allowed rotations as a single
 * int, read and written through IDispatch by DispId.
 */
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ComponentRotationsRule : IPCB_Rule, IPCB_Primitive
{
    [DispId( 506707 )]
    int GetState_AllowedRotations();

    [DispId( 506708 )]
    void SetState_AllowedRotations(int argValue);
}
