/*
 * Declares the base dispatch interface for shape edges: start and end points, a count of
 * sub-points with indexed access, a free-form user-data string and an int edge-type code. The
 * point accessors and the edge-type code are hidden from completion but remain callable.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ShapeEdge
    {
        [DispId(510682)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_StartPt();
        [DispId(510683)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_EndPt();
        [DispId(510684)]
        int GetState_SubPtCount();
        /// <summary>
        /// The index is a plain int and the interface does not bound it, so read
        /// GetState_SubPtCount before indexing.
        /// </summary>
        [DispId(510685)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_SubPt(int argIndex);
        [DispId(510687)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_StartPt(ICoordPoint argValue);
        [DispId(510688)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_EndPt(ICoordPoint argValue);
        [DispId(510725)]
        string GetState_UserData();
        [DispId(510726)]
        void SetState_UserData(string argValue);
        /// <summary>
        /// The edge type arrives as a raw int code. IPCB_ShapeEdge_BSpline and
        /// IPCB_ShapeEdge_Circle both extend this interface.
        /// </summary>
        [DispId(510735)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_EdgeType();
    }
}
