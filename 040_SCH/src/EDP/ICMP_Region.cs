/*
 * Late-bound interface for a region primitive whose only own member returns its geometry.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_Region : ICMP_Primitive, ICMP_PCBObject, ICMP_Object
    {
        /// <summary>
        /// Returns an untyped object, so callers cast the result before using it.
        /// </summary>
        [DispId(526953)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetGeometry();
    }
}
