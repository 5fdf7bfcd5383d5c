/*
 * Declares a dispatch interface for the result of a group comparison: whether footprints match, a
 * cell count, and per-layer primitive data addressed by a layer and a primitive index. For each
 * layer a caller can get the primitive count, then for each index a descriptor string, the
 * primitive as an untyped object, and its bounding rectangle.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GroupComparisionResult
    {
        [DispId(506377)]
        bool GetGroupFootprintsMatch();
        [DispId(506378)]
        int GetNumberOfCells();
        [DispId(506379)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetPrimitiveCountForLayer(
            IV7_Layer argLayer);
        [DispId(506380)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetPrimitiveDescriptorForLayer(
            IV7_Layer argLayer,
            int argPrimIndex);
        [DispId(506381)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPrimitiveForLayer(
            IV7_Layer argLayer,
            int argPrimIndex);
        /// <summary>
        /// The four bounds are ref rather than out, so each must hold a value before the call. The
        /// bool result is returned alongside them.
        /// </summary>
        [DispId(506382)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetPrimitiveBoundingRectangleForLayer(
            IV7_Layer argLayer,
            int argPrimIndex,
            ref int argLowX,
            ref int argLowY,
            ref int argHighX,
            ref int argHighY);
        [DispId(506383)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetGroupHighlightLayer(
            IV7_Layer argLayer);
        [DispId(506384)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool LayerContainsDifferences(
            IV7_Layer argLayer);
        [DispId(506385)]
        void SetInView();
        [DispId(506386)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTotalLayerSet();

    }
}
