/*
 * Declares the IDispatch view of settings for clipping silkscreen. They are given as setter and
 * getter pairs for integer distances and lengths, boolean options and two hidden integer settings.
 * Each value is read and written on its own, and the interface ties no setting to another and sets
 * no call order. The DispIds do not follow member order, and a setting's getter and setter do not
 * sit at adjacent ids, so each id must be kept exactly as it stands.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SilkscreenClipperSettings silkscreen clipper settings interface.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SilkscreenClipperSettings {
        /// <summary>
        /// This distance, like MinimumLength, DistanceToBoardShape and MaxMoveDistance, passes as a
        /// plain int with no unit stated in the interface.
        /// </summary>
        [DispId(526730)]
        void SetDistanceToSolderMask(int argValue);

        [DispId(526722)]
        int GetDistanceToSolderMask();

        [DispId(526723)]
        void SetMinimumLength(int argValue);

        [DispId(526734)]
        int GetMinimumLength();

        [DispId(526720)]
        void SetSelectedOnly(bool argValue);

        [DispId(526721)]
        bool GetSelectedOnly();

        [DispId(526736)]
        void SetDistanceToBoardShape(int argValue);

        [DispId(526724)]
        int GetDistanceToBoardShape();

        [DispId(526738)]
        void SetIncludeLockedPrims(bool argValue);

        [DispId(526739)]
        bool GetIncludeLockedPrims();

        /// <summary>
        /// Layer scope and fill region action cross the COM boundary as plain ints and are hidden
        /// from completion lists; their getters carry the Internal_ prefix.
        /// </summary>
        [DispId(526737), EditorBrowsable(EditorBrowsableState.Never)]
        void SetLayerScope(int argValue);

        [DispId(526727), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetLayerScope();

        [DispId(526717)]
        void SetMoveText(bool argValue);

        [DispId(526735)]
        bool GetMoveText();

        [DispId(526728)]
        void SetUseBoardClearanceRule(bool argValue);

        [DispId(526714)]
        bool GetUseBoardClearanceRule();

        [DispId(526732)]
        void SetUseToSolderHoleRule(bool argValue);

        [DispId(526718)]
        bool GetUseToSolderHoleRule();

        [DispId(526726)]
        void SetDeleteOutside(bool argValue);

        [DispId(526715)]
        bool GetDeleteOutside();

        [DispId(526733), EditorBrowsable(EditorBrowsableState.Never)]
        void SetFillRegionAction(int argValue);

        [DispId(526725), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetFillRegionAction();

        [DispId(526716)]
        void SetMaxMoveDistance(int argValue);

        [DispId(526731)]
        int GetMaxMoveDistance();

        /// <summary>
        /// In this pair the getter is declared before the setter, the reverse of every other pair
        /// in the interface.
        /// </summary>
        [DispId(528099)]
        bool GetUseClearanceToExposedCopper();

        [DispId(528100)]
        void SetUseClearanceToExposedCopper(bool argValue);
    }
}
