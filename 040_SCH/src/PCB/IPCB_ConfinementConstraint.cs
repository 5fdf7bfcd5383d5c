/*
 * Declares the late-bound COM contract for a confinement rule. It holds an X and Y location, a
 * kind and a layer exchanged as int codes, a bounding rectangle, an outline of indexed polygon
 * segments, and a lock flag. Besides these state members, it can rotate about a point, arrange
 * components and take an object argument for its confined components. Each call is bound by
 * DispId.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ConfinementConstraint : IPCB_Rule, IPCB_Primitive
{
    [DispId( 506685 )]
    int GetState_XLocation();

    [DispId( 506686 )]
    int GetState_YLocation();

    [DispId( 506687 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Kind();

    [DispId( 506688 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ConstraintLayer();

    [DispId( 506689 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect Internal_GetState_BoundingRectangle();

    /// <summary>
    /// The outline is read and written one segment at a time by int index, next to a point count
    /// that has its own setter.
    /// </summary>
    [DispId( 506690 )]
    int GetState_PointCount();

    [DispId( 506691 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IPolySegment Internal_GetState_Segments(int argI);

    [DispId( 506692 )]
    void SetState_XLocation(int argX);

    [DispId( 506693 )]
    void SetState_YLocation(int argY);

    [DispId( 506694 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Kind(int argValue);

    [DispId( 506695 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ConstraintLayer(int argValue);

    [DispId( 506696 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_BoundingRectangle(ICoordRect argBR);

    [DispId( 506697 )]
    void SetState_PointCount(int argValue);

    [DispId( 506698 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Segments(int argI, IPolySegment argValue);

    [DispId( 506699 )]
    void RotateAroundXY(int argX, int argY, double argngle);

    [DispId( 506700 )]
    bool ArrangeComponents();

    /// <summary>
    /// The argument is typed as object, so only the host checks its type at call time. The outcome
    /// comes back as a bool.
    /// </summary>
    [DispId( 508403 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetConfinedComponents(object argComponents);

    [DispId( 510292 )]
    bool GetState_LockComponents();

    [DispId( 510293 )]
    void SetState_LockComponents(bool argValue);
}
