/*
 * Declares a dispatch interface, extending IPCB_Primitive, for a group of board objects. It covers
 * the group's location, lock and per-layer used flags, and its member primitives. Members are
 * added and removed as untyped objects, counted against a DXP.ITransportSet and fetched by index
 * and object id. An iterator from Internal_GroupIterator_Create is handed back to
 * GroupIterator_Destroy.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_Group : IPCB_Primitive
    {
        [DispId(504546)]
        int GetState_XLocation();
        [DispId(504547)]
        int GetState_YLocation();
        [DispId(504548)]
        bool GetState_PrimitiveLock();
        [DispId(504549)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_LayerUsed(
            int argL);
        [DispId(504550)]
        void SetState_XLocation(
            int argX);
        [DispId(504551)]
        void SetState_YLocation(
            int argY);
        [DispId(504552)]
        void SetState_PrimitiveLock(
            bool argValue);
        [DispId(504553)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LayerUsed(
            int argL,
            bool argValue);
        [DispId(504554)]
        void FreePrimitives();
        [DispId(504555)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPrimitiveAt(
            int argI,
            int argObjectId);
        [DispId(504556)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetPrimitiveCount(
            DXP.ITransportSet argObjectSet);
        /// <summary>
        /// SetState_XSizeYSize and FastSetState_XSizeYSize take no arguments and return bool;
        /// SetState_LayersUsedArray likewise takes no arguments.
        /// </summary>
        [DispId(504557)]
        bool SetState_XSizeYSize();
        [DispId(504558)]
        bool FastSetState_XSizeYSize();
        [DispId(504559)]
        void SetState_LayersUsedArray();
        [DispId(504560)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GroupIterator_Create();
        [DispId(504561)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddPCBObject(
            object argPCBObject);
        [DispId(504562)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RemovePCBObject(
            object argPCBObject);
        [DispId(504563)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ReplicateWithChildren();
        /// <summary>
        /// argIterator is passed by ref and marshalled as an interface pointer, so the callee can
        /// overwrite the caller's variable. Pass the variable that holds the iterator, not a copy
        /// of it.
        /// </summary>
        [DispId(507082)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void GroupIterator_Destroy(
            [MarshalAs(UnmanagedType.Interface)]
            ref object argIterator);

    }
}
