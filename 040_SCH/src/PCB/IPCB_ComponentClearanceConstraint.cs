/*
 * Declares the late-bound COM contract for a component clearance rule. It holds horizontal and
 * vertical gaps as ints, a collision-check mode exchanged as an int code through hidden members,
 * and a show-distances flag. Every member is called through IDispatch by its DispId.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ComponentClearanceConstraint : IPCB_Rule, IPCB_Primitive
{
    [DispId( 506701 )]
    int GetState_Gap();

    [DispId( 506702 )]
    int GetState_VerticalGap();

    [DispId( 506703 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_CollisionCheckMode();

    [DispId( 506704 )]
    void SetState_Gap(int argValue);

    [DispId( 506705 )]
    void SetState_VerticalGap(int argValue);

    [DispId( 506706 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_CollisionCheckMode(int argValue);

    [DispId( 510294 )]
    bool GetState_ShowDistances();

    [DispId( 510295 )]
    void SetState_ShowDistances(bool argValue);
}
