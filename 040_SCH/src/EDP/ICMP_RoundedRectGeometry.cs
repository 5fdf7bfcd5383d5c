/*
 * Extends the rectangle geometry with a corner radius getter and setter, both dispatched by
 * DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_RoundedRectGeometry : ICMP_RectGeometry, ICMP_Geometry, ICMP_PCBObject, ICMP_Object
    {
        [DispId(526886)] double GetCornerRadius();
        [DispId(526892)] void SetCornerRadius(double argValue);
    }
}
