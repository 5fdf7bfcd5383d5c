/*
 * Declares a late-bound COM contract for a clearance rule. It holds a gap as an int and can test
 * whether two objects violate the rule. It also reads and overrides clearances per pair, with each
 * pair given either as objects or as int codes. Every member is invoked through IDispatch by its
 * DispId, so a member's position in the interface has no effect but its DispId must match the
 * host's.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ClearanceConstraint : IPCB_Rule, IPCB_Primitive
{
    [DispId( 506583 )]
    int GetState_Gap();

    [DispId( 506584 )]
    void SetState_Gap(int argValue);

    [DispId( 506585 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool PrimitivesViolate(object argP1, object argP2);

    [DispId( 510164 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Mode();

    [DispId( 510165 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetClearance(object argP1, object argP2, int argValue);

    /// <summary>
    /// This is the int counterpart of SetClearance and has its own DispId, so the dispatcher treats
    /// the two as separate members.
    /// </summary>
    [DispId( 510166 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetClearance_1(int argObj1, int argObj2, int argValue);

    [DispId( 510167 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetClearance(object argP1, object argP2);

    [DispId( 510168 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetClearance_1(int argP1, int argP2);
}
