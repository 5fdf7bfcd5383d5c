/*
 * Declares a late-bound bending line on a board. It covers radius, angle and fold index, the
 * region it belongs to, the from and to points that place it, the named regions it affects,
 * rotation, lock state and a relative move. Affected regions are referred to only by name strings.
 * The two endpoints are read separately but can be written only together.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_BendingLine
    {
        [DispId(508465)]
        int GetState_Radius();

        [DispId(508466)]
        double GetState_Angle();

        [DispId(508468)]
        void SetState_Radius(int argValue);

        [DispId(508469)]
        void SetState_Angle(double argValue);

        [DispId(509373)]
        int GetState_FoldIndex();

        [DispId(509374)]
        void SetState_FoldIndex(int argValue);

        [DispId(522044)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_GetState_BoardRegion();

        [DispId(522045)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICoordPoint Internal_GetState_FromPoint();

        [DispId(522046)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICoordPoint Internal_GetState_ToPoint();

        /// <summary>
        /// Both endpoints are set in one call. No member sets the from or to point on its own.
        /// </summary>
        [DispId(522078)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_FromToPoints([MarshalAs(UnmanagedType.Interface)] ICoordPoint argFromPoint, [MarshalAs(UnmanagedType.Interface)] ICoordPoint argToPoint);

        /// <summary>
        /// Region membership is tested, added and removed by name. The interface has no member that
        /// lists the names.
        /// </summary>
        [DispId(523887)]
        bool IsAffectRegion([MarshalAs(UnmanagedType.BStr)] string argRegionName);

        [DispId(523888)]
        void AddRegion([MarshalAs(UnmanagedType.BStr)] string argRegionName);

        [DispId(523889)]
        void RemoveRegion([MarshalAs(UnmanagedType.BStr)] string argRegionName);

        /// <summary>
        /// Rotation uses a GetProperty/SetProperty pair, unlike the GetState/SetState pairs used
        /// for the other values.
        /// </summary>
        [DispId(523824)]
        double GetProperty_Rotation();

        [DispId(523825)]
        void SetProperty_Rotation(double argValue);

        /// <summary>
        /// Shifts the line by integer X and Y deltas; no member here sets an absolute position.
        /// </summary>
        [DispId(523826)]
        void MoveByXY(int argdX, int argdY);

        [DispId(524085)]
        bool GetState_Locked();

        [DispId(524086)]
        void SetState_Locked(bool argValue);
    }
}
