/*
 * Extends the pad with per-layer hole size, top and bottom layer lookups, paste enable flags for
 * each side, and bool queries about custom, rounded, chamfered and donut shapes. Several calls
 * take an IV7_Layer and act on that one layer, such as updating the pad structure or the sizes for
 * rounded and chamfered shapes. GetSourceLayerAndExpansion returns a bool and passes its layer and
 * expansion arguments by ref, so the call can write them back.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace PCB
{
    /// <summary>
    /// Because the interface is IDispatch-based, members bind by DispId, not by their place in the
    /// list. The DispIds here are out of order: 528003 precedes 528002, and the paste pair runs
    /// 528074, 528077, 528075, 528076. Reordering declarations is harmless, but editing a DispId
    /// breaks the call. LinkCustomShape takes an untyped object, so the compiler does not check
    /// what is passed.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Pad4 : IPCB_Pad3, IPCB_Pad2, IPCB_Pad, IPCB_Primitive
    {
        // DispID: 526155
        [DispId(526155)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // Number of parameters: 1
        int GetProperty_HoleSizeOnLayer(IV7_Layer argLayer);

        // DispID: 527060
        [DispId(527060)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void UpdatePadStructureOnLayer(IV7_Layer argLayer);

        // DispID: 528003
        [DispId(528003)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: IV7_Layer
        IV7_Layer Internal_GetState_TopLayer();

        // DispID: 528002
        [DispId(528002)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: IV7_Layer
        IV7_Layer Internal_GetState_BottomLayer();

        // DispID: 528074
        [DispId(528074)]
        bool GetState_IsTopPasteEnabled();

        // DispID: 528077
        [DispId(528077)]
        // return type: void
        void SetState_IsTopPasteEnabled(bool argValue);

        // DispID: 528075
        [DispId(528075)]
        bool GetState_IsBottomPasteEnabled();

        // DispID: 528076
        [DispId(528076)]
        // return type: void
        void SetState_IsBottomPasteEnabled(bool argValue);

        // DispID: 528193
        [DispId(528193)]
        // return type: void
        void SwapMaskLayersIfNeeded();

        // DispID: 530041
        [DispId(530041)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetSourceLayerAndExpansion(IV7_Layer argLayer, ref IV7_Layer argSourceLayer, ref int argExpansion);

        // DispID: 527291
        [DispId(527291)]
        bool HasCustomShapes();

        // DispID: 526328
        [DispId(526328)]
        bool HasCustomRoundedRectangle();

        // DispID: 526327
        [DispId(526327)]
        bool HasCustomChamferedRectangle();

        // DispID: 526329
        [DispId(526329)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void TransformFingerToCorner(IV7_Layer argLayer);

        // DispID: 530124
        [DispId(530124)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void LinkCustomShape(object argPrimitive);

        // DispID: 527288
        [DispId(527288)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void UpdateSizeForRoundedAndChamferedShapes(IV7_Layer argLayer);

        // DispID: 528181
        [DispId(528181)]
        bool HasCustomMaskShapes();

        // DispID: 529389
        [DispId(529389)]
        bool HasCornerRadiusChamfer();

        // DispID: 530137
        [DispId(530137)]
        bool HasCustomDonut();

        // DispID: 530377
        [DispId(530377)]
        bool HasCustomMaskDonutShapes();

    }
}
