/*
 * Gives a V7 layer stack typed calls for reading its board, layers and dielectrics, for walking
 * its layers and for changing their order. Layer objects go in as objects and come back through as
 * casts, so a lookup or step yields null when the stack returns nothing or another type. Layers
 * are selected in two ways: by the TV6_Layer enum, sent as an int, or by V7_LayerBase, sent as
 * IV7_Layer.
 */
namespace PCB;

public static class IPCB_LayerStack_V7Helper {
	public static IPCB_Board? GetState_Board(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf) {
		return pcb_layerstack_v7Intf.Internal_GetState_Board() as IPCB_Board;
	}

	/// <summary>
	/// Selects the layer by its TV6_Layer value sent as an int; GetState_LayerObject_V7 below
	/// selects by V7_LayerBase instead.
	/// </summary>
	public static IPCB_LayerObject_V7? GetState_LayerObject(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf, TV6_Layer argL) {
		int i = (int)argL;
		return pcb_layerstack_v7Intf.Internal_GetState_LayerObject(i) as IPCB_LayerObject_V7;
	}

	public static TLayerStackStyle GetState_LayerStackStyle(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf) {
		return (TLayerStackStyle)pcb_layerstack_v7Intf.Internal_GetState_LayerStackStyle();
	}

	public static IPCB_DielectricObject? GetState_DielectricTop(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf) {
		return pcb_layerstack_v7Intf.Internal_GetState_DielectricTop() as IPCB_DielectricObject;
	}

	public static IPCB_DielectricObject? GetState_DielectricBottom(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf) {
		return pcb_layerstack_v7Intf.Internal_GetState_DielectricBottom() as IPCB_DielectricObject;
	}

	public static void SetState_LayerStackStyle(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf, TLayerStackStyle argSS) {
		int i = (int)argSS;
		pcb_layerstack_v7Intf.SetState_LayerStackStyle(i);
	}

	public static void RemoveFromStack(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf, IPCB_LayerObject_V7 argL) {
		object i = argL;
		pcb_layerstack_v7Intf.RemoveFromStack(i);
	}

	/// <summary>
	/// argRefL is passed first and argL second, and InsertInStackAbove uses the same order, so
	/// mixing up the two arguments changes which layer moves.
	/// </summary>
	public static void InsertInStackBelow(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf, IPCB_LayerObject_V7 argRefL, IPCB_LayerObject_V7 argL) {
		object i = argRefL;
		object j = argL;
		pcb_layerstack_v7Intf.InsertInStackBelow(i, j);
	}

	public static void InsertInStackAbove(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf, IPCB_LayerObject_V7 argRefL, IPCB_LayerObject_V7 argL) {
		object i = argRefL;
		object j = argL;
		pcb_layerstack_v7Intf.InsertInStackAbove(i, j);
	}

	/// <summary>
	/// NextLayer and PreviousLayer take the current layer as their position. A walk therefore
	/// starts from FirstLayer or LastLayer and feeds each result back in. Any null result, whether
	/// the stack returned null or a non-layer object, ends such a walk.
	/// </summary>
	public static IPCB_LayerObject_V7? FirstLayer(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf) {
		return pcb_layerstack_v7Intf.Internal_FirstLayer() as IPCB_LayerObject_V7;
	}

	public static IPCB_LayerObject_V7? NextLayer(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf, IPCB_LayerObject_V7 argL) {
		object i = argL;
		return pcb_layerstack_v7Intf.Internal_NextLayer(i) as IPCB_LayerObject_V7;
	}

	public static IPCB_LayerObject_V7? PreviousLayer(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf, IPCB_LayerObject_V7 argL) {
		object i = argL;
		return pcb_layerstack_v7Intf.Internal_PreviousLayer(i) as IPCB_LayerObject_V7;
	}

	public static IPCB_LayerObject_V7? LastLayer(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf) {
		return pcb_layerstack_v7Intf.Internal_LastLayer() as IPCB_LayerObject_V7;
	}

	/// <summary>
	/// Unlike the two InsertInStack calls, this takes only a TV6_Layer value as an int, with no
	/// reference layer.
	/// </summary>
	public static void InsertLayer(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf, TV6_Layer argL) {
		int i = (int)argL;
		pcb_layerstack_v7Intf.InsertLayer(i);
	}

	/// <summary>
	/// The result is cast to IPCB_InternalPlane rather than IPCB_LayerObject_V7, so any object that
	/// is not an IPCB_InternalPlane comes back as null.
	/// </summary>
	public static IPCB_InternalPlane? LastInternalPlane(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf) {
		return pcb_layerstack_v7Intf.Internal_LastInternalPlane() as IPCB_InternalPlane;
	}

	public static IPCB_LayerObject_V7? FirstAvailableSignalLayer(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf) {
		return pcb_layerstack_v7Intf.Internal_FirstAvailableSignalLayer() as IPCB_LayerObject_V7;
	}

	public static IPCB_InternalPlane? FirstAvailableInternalPlane(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf) {
		return pcb_layerstack_v7Intf.Internal_FirstAvailableInternalPlane() as IPCB_InternalPlane;
	}

	public static IPCB_LayerObject_V7? GetState_LayerObject_V7(this IPCB_LayerStack_V7 pcb_layerstack_v7Intf, V7_LayerBase argL) {
		IV7_Layer i = argL;
		return pcb_layerstack_v7Intf.Internal_GetState_LayerObject_V7(i) as IPCB_LayerObject_V7;
	}
}
