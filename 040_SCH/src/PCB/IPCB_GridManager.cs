/*
 * Declares a dispatch interface that creates, finds, orders and deletes grids and guides. The add
 * calls create cartesian or polar grids, MCAD variants of both, guides along horizontal, vertical
 * or 45 degree lines, and snap points, each returning an untyped object. Guides and snap points
 * take a position, a static flag and a source object. Grids carry a priority that can be tested
 * and then stepped up or down, and grids can be looked up by primitive or by point.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GridManager
    {
        [DispId(524299)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddCartesianGrid();
        [DispId(524300)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddPolarGrid();
        /// <summary>
        /// A horizontal guide needs only y and a vertical guide only x; the two 45 degree guides
        /// and snap points need both coordinates.
        /// </summary>
        [DispId(524301)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddHorizontalGuide(
            int argy,
            bool argStaticGuide,
            object argSource);
        [DispId(524302)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddVerticalGuide(
            int argx,
            bool argStaticGuide,
            object argSource);
        [DispId(524303)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddPlus45DegreeGuide(
            int argx,
            int argy,
            bool argStaticGuide,
            object argSource);
        [DispId(524304)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddMinus45DegreeGuide(
            int argx,
            int argy,
            bool argStaticGuide,
            object argSource);
        [DispId(524305)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddSnapPoint(
            int argx,
            int argy,
            bool argStaticGuide,
            object argSource);
        /// <summary>
        /// DeleteGrid and DeleteGuide take the object that an add call returned, passed as object,
        /// and report the outcome as a bool.
        /// </summary>
        [DispId(524306)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool DeleteGrid(
            object argGrid);
        [DispId(524307)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool DeleteGuide(
            object argGuide);
        [DispId(524308)]
        void DeleteAllGuides();
        [DispId(524309)]
        void DeleteAllGrids();
        /// <summary>
        /// Both iterator creators take no arguments and return untyped objects that the caller
        /// casts.
        /// </summary>
        [DispId(524310)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreatePlacementGridIterator();
        [DispId(524311)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateRealPlacementGuideIterator();
        [DispId(524312)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool RunGridEditor(
            object argBoard,
            object argGrid);
        [DispId(524313)]
        void NextStateID();
        [DispId(524314)]
        void ResolveGridPriorities();
        /// <summary>
        /// Each priority step has a Can method with the same grid argument, and all four return
        /// bool, so a caller can test a step before making it.
        /// </summary>
        [DispId(524315)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool CanIncrementGridPriority(
            object argGrid);
        [DispId(524316)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IncrementGridPriority(
            object argGrid);
        [DispId(524317)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool CanDecrementGridPriority(
            object argGrid);
        [DispId(524318)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool DecrementGridPriority(
            object argGrid);
        [DispId(524340)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddMCADCartesianGrid();
        [DispId(524341)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddMCADPolarGrid();
        [DispId(524342)]
        void DeleteAllMCADGrids();
        /// <summary>
        /// The lookup by primitive and the lookup by x and y both return an untyped object for the
        /// grid that applies there.
        /// </summary>
        [DispId(524344)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindApplicableGrid(
            object argPrimitive);
        [DispId(524345)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindApplicableGridByXY(
            int argX,
            int argY);
        /// <summary>
        /// BeginUpdate and EndUpdate take no arguments, and nothing in this interface enforces that
        /// they are called in matching pairs.
        /// </summary>
        [DispId(524381)]
        void BeginUpdate();
        [DispId(524382)]
        void EndUpdate();

    }
}
