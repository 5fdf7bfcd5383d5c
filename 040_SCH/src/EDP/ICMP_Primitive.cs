/*
 * Defines the placement contract shared by primitives: location, rotation, visibility, net, start
 * and end layers, a bounding rectangle and a description. It also converts between local and world
 * coordinates and rotations. Points and rectangles are typed as ICMP_Point and ICMP_Rect, while
 * net and layers pass as untyped object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_Primitive : ICMP_PCBObject, ICMP_Object
  {
    /// <summary>
    /// The location get and set use the typed ICMP_Point, so values read here can be passed
    /// straight back to SetLocation.
    /// </summary>
    [DispId(527009)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICMP_Point Internal_GetLocation();
    [DispId(526944)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetLocation(ICMP_Point argValue);
    [DispId(526882)] double GetRotation();
    [DispId(526908)] void SetRotation(double argValue);
    [DispId(526929)] bool GetVisible();
    [DispId(526974)] void SetVisible(bool argValue);
    [DispId(526920)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetNet();
    [DispId(526878)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetNet(object argValue);
    /// <summary>
    /// Start and end layers are independent settable objects, each with its own get and set.
    /// </summary>
    [DispId(526978)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetStartLayer();
    [DispId(526904)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetStartLayer(object argValue);
    [DispId(526984)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetEndLayer();
    [DispId(527008)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetEndLayer(object argValue);
    /// <summary>
    /// Point conversion runs in both directions, and GetLocalPoint takes a world point, so a caller
    /// can map between the two spaces either way.
    /// </summary>
    [DispId(526986)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICMP_Point Internal_GetWorldPoint(ICMP_Point argLocalPoint);
    [DispId(527015)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICMP_Point Internal_GetLocalPoint(ICMP_Point argWorldPoint);
    /// <summary>
    /// The rotation counterparts take and return plain doubles instead of point objects.
    /// </summary>
    [DispId(527001)] double GetWorldRotation(double argLocalRotation);
    [DispId(526957)] double GetLocalRotation(double argWorldRotation);
    /// <summary>
    /// The bounding rectangle returns as the typed ICMP_Rect.
    /// </summary>
    [DispId(526996)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICMP_Rect Internal_GetBoundingRect();
    [DispId(527086)] string GetDescription();
  }
}
