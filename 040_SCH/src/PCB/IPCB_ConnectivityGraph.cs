/*
 * Declares a late-bound COM view of a net connectivity graph. Each call goes through IDispatch by
 * the DispId on its member rather than by vtable slot, so the DispIds must match the host object,
 * and the order of members here does not matter. Limits are read and written through separate
 * getter and setter methods, and Rebuild refreshes the whole graph.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ConnectivityGraph
    {

        [DispId(0x81346)]
        int GetMaxPrimsInNet();

        [DispId(0x81349)]
        int GetMaxPinsCount();

        [DispId(0x81344)]
        void SetMaxPrimsInNet(int argValue);

        [DispId(0x81345)]
        void SetMaxPinsCount(int argValue);

        /// <summary>
        /// Rebuild takes nothing, while RebuildNet takes a single net, passed as an untyped object.
        /// </summary>
        [DispId(0x8134A)]
        void Rebuild();

        [DispId(0x8134B)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RebuildNet(object argNet);

        [DispId(0x81241)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetConnectedPrimitives();

        /// <summary>
        /// Primitives go in and results come out as plain object, so callers cast the result
        /// themselves, and a wrong type only fails at run time.
        /// </summary>
        [DispId(0x8132A)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindShortestPath(object argFromPrimitive, object argToPrimitive);

        [DispId(0x8132C)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindShortestPath2(object argForPrimitives);
    }

}
