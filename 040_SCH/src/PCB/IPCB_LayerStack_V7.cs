using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// The Guid is the standard IDispatch interface id shared by every interface here, so calls
    /// bind only by name and the DispId values below; changing a DispId breaks the call at run
    /// time, not at compile time. Getters hand back untyped objects, and the summaries name the
    /// interface to cast to. The stack is a linked sequence walked with Internal_FirstLayer then
    /// Internal_NextLayer until the end, or Internal_LastLayer then Internal_PreviousLayer. A layer
    /// passed to RemoveFromStack must already be in the stack, while a layer passed to
    /// InsertInStackBelow or InsertInStackAbove must not yet be in it, and argRefL is the neighbour
    /// it is placed against. Removal must come before the layer object itself is deleted.
    /// SetState_LayerStackStyle discards every earlier change to the stack, so apply the style
    /// first and edit layers after. SignalLayerCount counts only signal layers, while
    /// LayersInStackCount counts every layer in the stack.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerStack_V7
    {
        /// <summary>
        ///  Function: Returns the object board.
        /// </summary>
        [DispId(508479)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Board();

        /// <summary>
        ///  Function:Returns a layer given the index.
        ///  See GetState_LayerObject_V7 for a better alternative.
        /// 
        ///  NOTE: Function layer(i)
        /// </summary>
        [DispId(508480)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_LayerObject(
            int argL);

        /// <summary>
        ///  Function:Returns the layer stack style.
        /// </summary>
        [DispId(508481)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_LayerStackStyle();

        /// <summary>
        ///  Function:Returns the top dielectric.
        ///  RETURN_TYPE: IPCB_Dielectric
        /// </summary>
        [DispId(508482)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_DielectricTop();

        /// <summary>
        ///  Function:Returns the bottom dielectric.
        ///  RETURN_TYPE: IPCB_Dielectric
        /// </summary>
        [DispId(508483)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_DielectricBottom();

        /// <summary>
        ///  Function:Get top dielectric display state in layer stack manager.
        ///  Return type: Boolean value.
        /// </summary>
        [DispId(508484)]
        bool GetState_ShowTopDielectric();

        /// <summary>
        ///  Function:Get bottom dielectric display state in layer stack manager.
        ///  Return type: Boolean value.
        /// </summary>
        [DispId(508485)]
        bool GetState_ShowBotDielectric();

        /// <summary>
        ///  Procedure: Sets the top dielectric display state in layer stack manager.
        /// </summary>
        [DispId(508486)]
        void SetState_ShowTopDielectric(
            bool argValue);

        /// <summary>
        ///  Procedure: Sets the bottom dielectric display state in layer stack manager.
        /// </summary>
        [DispId(508487)]
        void SetState_ShowBotDielectric(
            bool argValue);

        /// <summary>
        ///  Function: Changes the layer stack style. Note this erases any modification to the layer stack.
        /// </summary>
        [DispId(508488)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LayerStackStyle(int argSS);

        /// <summary>
        ///  Functioin:Removes a layer from the layer stack.
        ///  WARNING: This function actually removes state of the layer from the layer stack, also layer must be in layer stack when this is called.
        ///  You will need to call this yourself before deleting a layer object.
        /// </summary>
        [DispId(508489)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RemoveFromStack(
            object argL);

        /// <summary>
        ///  PROCEDURE:Inserts a layer in the stack that is NOT part of the layer stack.
        /// </summary>
        [DispId(508490)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void InsertInStackBelow(
            object argRefL,
            object argL);

        /// <summary>
        ///  PROCEDURE:Inserts a layer in the stack that is NOT part of the layer stack.
        /// </summary>
        [DispId(508491)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void InsertInStackAbove(
            object argRefL,
            object argL);

        /// <summary>
        ///  Function:Get the first layer in the stack.
        ///  RETURN_TYPE: TIPCB_Layer
        /// </summary>
        [DispId(508492)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FirstLayer();

        /// <summary>
        ///  Function:Gets the next layer in the stack.
        ///  RETURN_TYPE: TIPCB_Layer
        /// </summary>
        [DispId(508493)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_NextLayer(
            object argL);

        /// <summary>
        ///  Function:Gets the previous layer in the stack.
        ///  RETURN_TYPE: TIPCB_Layer
        /// </summary>
        [DispId(508494)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_PreviousLayer(
            object argL);

        /// <summary>
        ///  Funciton:Get the last layer in the stack.
        ///  RETURN_TYPE: TIPCB_Layer
        /// </summary>
        [DispId(508495)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LastLayer();

        /// <summary>
        ///  Function:Inserts a new Layer bellow the given layer
        /// </summary>
        [DispId(508496)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void InsertLayer(
            int argL);

        /// <summary>
        ///  Function:Get the last internal plane (!=ePlaneNone).
        ///  RETURN_TYPE: TV6_Layer
        /// </summary>
        [DispId(508497)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LastInternalPlane();

        /// <summary>
        ///  Function:Get the first available signal layer (signal layers not in the stack).
        ///  RETURN_TYPE: TV6_Layer
        /// </summary>
        [DispId(508498)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FirstAvailableSignalLayer();

        /// <summary>
        ///  Function:Get the first available internal plane (internal planes not in the stack).
        ///  RETURN_TYPE: TV6_Layer
        /// </summary>
        [DispId(508499)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FirstAvailableInternalPlane();

        /// <summary>
        ///  Function: Returns the number of signal layers in the layer stack.
        /// </summary>
        [DispId(508500)]
        int SignalLayerCount();

        /// <summary>
        ///  Function: Returns the number layers in the layer stack.
        /// </summary>
        [DispId(508501)]
        int LayersInStackCount();

        /// <summary>
        ///  Function: Returns a layer object given a V7 layer.
        ///  RETURN_TYPE: IPCB_Layer
        /// </summary>
        [DispId(508502)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_LayerObject_V7(
            IV7_Layer argL);
    }
}
