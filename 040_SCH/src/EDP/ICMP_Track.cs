/*
 * Late-bound interface for a track primitive whose only own member returns its geometry as an
 * untyped object.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_Track : ICMP_Primitive, ICMP_PCBObject, ICMP_Object
    {
        [DispId(526911)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetGeometry();
    }
}
