/*
 * Late-bound, index-based list of segment geometries. Elements can be read by position, counted,
 * appended, created through Internal_AddArc or Internal_AddSegment, deleted by index or cleared.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_SegmentGeometryList
    {
        /// <summary>
        /// Returns the element at argIndex as an untyped object; GetCount gives the number of
        /// elements.
        /// </summary>
        [DispId(527079)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_Get(int argIndex);
        [DispId(527078)] int GetCount();
        [DispId(527066)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void Add(object argSegment);
        /// <summary>
        /// Internal_AddArc and Internal_AddSegment both take no arguments and return an untyped
        /// object that the caller casts to work with.
        /// </summary>
        [DispId(527074)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddArc();
        [DispId(527070)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_AddSegment();
        [DispId(527069)] void Delete(int argIndex);
        [DispId(527071)] void ClearAll();
    }
}
