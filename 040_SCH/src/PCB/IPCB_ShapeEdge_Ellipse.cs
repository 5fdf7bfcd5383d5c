/*
 * Declares a late-bound COM view of an elliptical shape edge. The shared Guid is the standard
 * IDispatch interface ID, so each call goes through IDispatch and is routed by its DispId, not by
 * member order. The ellipse is held as a center, a minor point, a major point and a winding flag,
 * each with its own getter and setter. Fill and FillClosed set the defining points together in one
 * call.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB {
    /// <summary>
    /// Interface IPCB_ShapeEdge_Ellipse An interface for an editable elliptical shape edge.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ShapeEdge_Ellipse : IPCB_ShapeEdge {
        /// <summary>
        /// Members marked EditorBrowsable Never stay callable but are hidden from editor completion
        /// lists; their DispIds must still match the ids the host dispatches on.
        /// </summary>
        [DispId(510691), EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_MinorPt();

        [DispId(510692), EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_MajorPt();

        [DispId(510693), EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_Center();

        [DispId(510694)]
        bool GetState_ClockWise();

        [DispId(510697), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_MinorPt(ICoordPoint argValue);

        [DispId(510698), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_MajorPt(ICoordPoint argValue);

        [DispId(510699), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Center(ICoordPoint argValue);

        [DispId(510700)]
        void SetState_ClockWise(bool argValue);

        /// <summary>
        /// Fill gathers in one call the three points the separate setters take, plus a start point,
        /// an end point and the winding flag.
        /// </summary>
        [DispId(510701), EditorBrowsable(EditorBrowsableState.Never)]
        void Fill(ICoordPoint argCenter, ICoordPoint argMinorPt, ICoordPoint argMajorPt, ICoordPoint argStartPt, ICoordPoint argEndPt, bool argClockWise);

        [DispId(510746)]
        bool GetState_IsClosed();

        [DispId(510747)]
        void SetState_IsClosed(bool argValue);

        /// <summary>
        /// FillClosed takes no start point, end point or winding flag, only the three points that
        /// define the ellipse.
        /// </summary>
        [DispId(510748), EditorBrowsable(EditorBrowsableState.Never)]
        void FillClosed(ICoordPoint argCenter, ICoordPoint argMinorPt, ICoordPoint argMajorPt);
    }
}
