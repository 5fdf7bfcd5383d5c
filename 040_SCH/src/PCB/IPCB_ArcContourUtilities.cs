/*
 * Utility contract with two hidden members. Internal_CreateInterfaceList returns an untyped
 * IDispatch object. UnionBatchSet takes polygons as an IDispatch object and hands back an
 * IPCB_PolygonalShapesWithHoles through an out parameter.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ArcContourUtilities
    {
        /// <summary>
        /// The result arrives only through the out parameter, marshalled as a COM interface. The
        /// method returns void, so it reports no status value.
        /// </summary>
        [DispId(530410), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void UnionBatchSet([MarshalAs(UnmanagedType.IDispatch)] object argPolygons, [MarshalAs(UnmanagedType.Interface)] out IPCB_PolygonalShapesWithHoles argResultPolygon);

        [DispId(530409), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateInterfaceList();
    }
}
