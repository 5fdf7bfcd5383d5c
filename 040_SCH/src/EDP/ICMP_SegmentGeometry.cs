/*
 * Late-bound interface for a segment geometry defined by a start point and an end point, each with
 * a getter and setter taking ICMP_Point.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_SegmentGeometry : ICMP_Geometry, ICMP_PCBObject, ICMP_Object
    {
        /// <summary>
        /// The getters carry the Internal_ prefix while the setters do not. Both pairs are hidden
        /// from IntelliSense by EditorBrowsable(Never).
        /// </summary>
        [DispId(526949)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] ICMP_Point Internal_GetStartPoint();
        [DispId(526912)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetStartPoint(ICMP_Point argValue);
        [DispId(526902)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] ICMP_Point Internal_GetEndPoint();
        [DispId(527019)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetEndPoint(ICMP_Point argValue);
    }
}
