/*
 * Declares the IDispatch view of an object that holds an owner primitive and a set of linked
 * primitives and acts on them together. Primitives are attached with LinkPrimitive and detached
 * singly or all at once. The union can be moved, rotated and registered on the board, and its
 * primitives can be shown, hidden or edited per layer. Edits are opened with BeginModify and
 * closed with EndModify or CancelModify. Several calls take an IV7_Layer so that a move, rotation
 * or visibility change applies to one layer only.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SharedUnion . Used for internal use only in PCB.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SharedUnion {
        /// <summary>
        /// The owner and the primitive collection pass as plain object, so callers must cast them
        /// to the concrete interface they expect.
        /// </summary>
        [DispId(527442), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_OwnerPrimitive();

        [DispId(527440), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_OwnerPrimitive(object argValue);

        [DispId(527457), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Primitives();

        [DispId(527805), EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_PrimitiveLockOnLayer(IV7_Layer argLayer);

        [DispId(528092), EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_LayerIsVisible(IV7_Layer argLayer);

        [DispId(528090), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LayerIsVisible(IV7_Layer argLayer, bool argValue);

        [DispId(528019)]
        int GetState_ID();

        [DispId(528140), EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_GetState_ActiveLayer();

        /// <summary>
        /// Each edit opened here is closed by EndModify or CancelModify, which take the same
        /// primitive argument. Only the begin call has a push flag, and only the cancel call has a
        /// pop flag.
        /// </summary>
        [DispId(527450), EditorBrowsable(EditorBrowsableState.Never)]
        void BeginModify(bool argDoPushState, object argPrimitive);

        [DispId(527447), EditorBrowsable(EditorBrowsableState.Never)]
        void EndModify(object argPrimitive);

        [DispId(527452), EditorBrowsable(EditorBrowsableState.Never)]
        void CancelModify(bool argDoPopState, object argPrimitive);

        [DispId(528094), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Replicate();

        /// <summary>
        /// MoveByXY takes integer offsets and takes no layer argument, unlike
        /// MoveByXYPrimitivesOnLayer below.
        /// </summary>
        [DispId(527451)]
        void MoveByXY(int argX, int argY);

        /// <summary>
        /// The pivot is given in integers and the angle as a double, the same argument shape as
        /// RotateAroundXYPrimitivesOnLayer without its leading layer.
        /// </summary>
        [DispId(527455)]
        void SetState_RotateAroundXY(int argX, int argY, double argRotationAngle);

        [DispId(527439), EditorBrowsable(EditorBrowsableState.Never)]
        void LinkPrimitive(object argValue);

        [DispId(527437), EditorBrowsable(EditorBrowsableState.Never)]
        void UnLinkPrimitive(object argValue);

        [DispId(527445)]
        void UnLinkAllPrimitives();

        [DispId(528098), EditorBrowsable(EditorBrowsableState.Never)]
        void HidePrimitivesOnLayer(IV7_Layer argLayer);

        [DispId(528097), EditorBrowsable(EditorBrowsableState.Never)]
        void ShowPrimitivesOnLayer(IV7_Layer argLayer);

        [DispId(527806)]
        void ClearLayersLock();

        [DispId(528091)]
        void RegisterOnBoard();

        [DispId(528095)]
        void CancelRegistrationOnBoard();

        [DispId(528139), EditorBrowsable(EditorBrowsableState.Never)]
        void EditPrimitiveOnLayer(IV7_Layer argLayer);

        [DispId(528141)]
        void CancelEditing();

        [DispId(528149)]
        void UpdateLayerVisibility();

        [DispId(528178)]
        void SwapLayersIfNeeded();

        [DispId(528241), EditorBrowsable(EditorBrowsableState.Never)]
        void ClearPrimitive(object argPrimitive);

        /// <summary>
        /// The three per-layer calls from here on each take the layer first, followed by offsets or
        /// by a pivot and angle where needed.
        /// </summary>
        [DispId(531705), EditorBrowsable(EditorBrowsableState.Never)]
        void ResetTransormToLastStateOnLayer(IV7_Layer argLayer);

        [DispId(531706), EditorBrowsable(EditorBrowsableState.Never)]
        void MoveByXYPrimitivesOnLayer(IV7_Layer argLayer, int argX, int argY);

        [DispId(531704), EditorBrowsable(EditorBrowsableState.Never)]
        void RotateAroundXYPrimitivesOnLayer(IV7_Layer argLayer, int argX, int argY, double argRotation);
    }
}
