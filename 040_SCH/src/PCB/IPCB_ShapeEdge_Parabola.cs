/*
 * Declares the IDispatch view of a parabolic shape edge, defined by a vertex point and a focus
 * point. These can be set one at a time or, together with start and end points, through Fill. As
 * with the other interfaces here, members are bound by DispId.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB {
    /// <summary>
    /// Interface IPCB_ShapeEdge_Parabola An interface for a parabolic shape edge.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ShapeEdge_Parabola : IPCB_ShapeEdge {
        [DispId(510702), EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_Vertex();

        [DispId(510703), EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_Focus();

        [DispId(510704), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Vertex(ICoordPoint argValue);

        [DispId(510705), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Focus(ICoordPoint argValue);

        /// <summary>
        /// The argument order is vertex, focus, start, end, and all four are ICoordPoint values.
        /// </summary>
        [DispId(510706), EditorBrowsable(EditorBrowsableState.Never)]
        void Fill(ICoordPoint argVertex, ICoordPoint argFocus, ICoordPoint argStartPt, ICoordPoint argEndPt);
    }
}
