/*
 * Extends the shape-edge dispatch interface with B-spline state: a closed flag, a degree, control
 * points accessed by index and knots accessed by index.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ShapeEdge_BSpline : IPCB_ShapeEdge
    {
        [DispId(510707)]
        bool GetState_IsClosed();
        [DispId(510708)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_CPoint(int argI);
        [DispId(510709)]
        int GetState_CPointsCount();
        [DispId(510710)]
        int GetState_Degree();
        /// <summary>
        /// Knots are read and written one index at a time as doubles, and GetState_KnotCount gives
        /// how many exist. No setter for the knot count appears, and SetDefaultKnots is the only
        /// member here that acts on all knots at once.
        /// </summary>
        [DispId(510711)]
        double GetState_Knot(int argI);
        [DispId(510712)]
        int GetState_KnotCount();
        [DispId(510713)]
        void SetState_IsClosed(bool argValue);
        [DispId(510714)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CPoint(int argI, ICoordPoint argValue);
        [DispId(510715)]
        void SetState_CPointsCount(int argValue);
        [DispId(510716)]
        void SetState_Degree(int argValue);
        [DispId(510717)]
        void SetState_Knot(int argI, double argValue);
        [DispId(510718)]
        void SetDefaultKnots();
    }
}
