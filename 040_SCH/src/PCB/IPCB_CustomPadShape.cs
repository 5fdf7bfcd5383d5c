/*
 * Gives per-layer access to a pad's custom shape over a late-bound COM dispatch interface. Each
 * member is called through IDispatch by its DispId, so the DispId number binds a call to the host
 * object, not the member's position. Most getters pair with a setter that takes the same layer
 * argument first. The shape, region, info and extracted-primitive results come back as plain
 * objects that the caller has to cast.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CustomPadShape
    {
        /// <summary>
        /// Returns the layer's shape as an untyped object. It pairs with SetProperty_CustomShape,
        /// which takes the layer first and the shape second.
        /// </summary>
        [DispId(525882)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_CustomShape(IV7_Layer argLayer);
        [DispId(525883)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetProperty_CustomShape(IV7_Layer argLayer, object argShape);
        [DispId(525909)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_RegionShapeOnLayer(IV7_Layer argLayer);
        /// <summary>
        /// The shape kind travels as a raw int in both directions, and no enum constrains it on
        /// this side.
        /// </summary>
        [DispId(526158)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetProperty_CustomShapeKind(IV7_Layer argLayer);
        [DispId(526159)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetProperty_CustomShapeKind(IV7_Layer argLayer, int argValue);
        [DispId(526302)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_CustomShapeInfo(IV7_Layer argLayer);
        [DispId(527061)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void EditShapeOnLayer(IV7_Layer argLayer);
        /// <summary>
        /// ResetMaskShapes is the only member here without EditorBrowsable(Never). The attribute
        /// only hides the other members from editor completion, and they can still be called.
        /// </summary>
        [DispId(527987)]
        void ResetMaskShapes();
        [DispId(530053)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_ExtractedPrimitiveOnLayer(IV7_Layer argLayer);
    }
}
