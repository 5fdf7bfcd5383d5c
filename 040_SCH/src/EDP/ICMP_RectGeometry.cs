/*
 * Late-bound interface for a rectangle geometry with editable X and Y sizes and a center point. It
 * inherits the geometry, PCB object and object interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_RectGeometry : ICMP_Geometry, ICMP_PCBObject, ICMP_Object
    {
        [DispId(526916)] double GetSizeX();
        [DispId(526903)] void SetSizeX(double argValue);
        [DispId(526947)] double GetSizeY();
        [DispId(526898)] void SetSizeY(double argValue);
        /// <summary>
        /// Hidden from IntelliSense and returns the center as an ICMP_Point. SetCenterPoint below
        /// is the matching setter, without the Internal_ prefix.
        /// </summary>
        [DispId(526946)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] ICMP_Point Internal_GetCenterPoint();
        [DispId(526921)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetCenterPoint(ICMP_Point argValue);
    }
}
