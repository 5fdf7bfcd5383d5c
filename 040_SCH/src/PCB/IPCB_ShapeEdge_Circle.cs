/*
 * Extends the shape-edge dispatch interface with circle and arc state: a center point, an int
 * radius, a clockwise flag, a closed flag and double start and end angles. The angles can only be
 * read here; they have no setters of their own.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ShapeEdge_Circle : IPCB_ShapeEdge
    {
        [DispId(510736)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ICoordPoint Internal_GetState_Center();
        [DispId(510737)]
        int GetState_Radius();
        [DispId(510738)]
        bool GetState_ClockWise();
        [DispId(510739)]
        bool GetState_IsClosed();
        [DispId(510740)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Center(ICoordPoint argValue);
        [DispId(510741)]
        void SetState_Radius(int argValue);
        [DispId(510742)]
        void SetState_ClockWise(bool argValue);
        [DispId(510743)]
        void SetState_IsClosed(bool argValue);
        /// <summary>
        /// FillClosed takes only a center and an int radius. Fill also takes start and end points,
        /// a clockwise flag and two double angles, so one call supplies all of these values
        /// together.
        /// </summary>
        [DispId(510744)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void FillClosed(ICoordPoint argCenter, int argRadius);
        [DispId(510745)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Fill(ICoordPoint argCenter, ICoordPoint argStartPt, ICoordPoint argEndPt, int argRadius, bool argClockWise, double argngleStart, double argngleEnd);
        [DispId(510855)]
        double GetState_AngleStart();
        [DispId(510856)]
        double GetState_AngleEnd();
    }
}
