using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// V7 Layer stack interfaces.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_LayerStack_V7
	{
		/// <summary>
		/// Get the PCB View in which this layer stack exists?
		/// </summary>
		[DispId(508479)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_Board();
		/// <summary>
		/// Gets the PCB: LayerObject interface associated with V7_Layer L. It is REQUIRED to use either PCBServer.GetPCBBoardByPartName() or PCBILibBoard.GetState_CurrentComponentLayerStack() to retrieve a PCB board interface before use.
		/// </summary>
		[DispId(508480)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_LayerObject(int argL);
		/// <summary>
		/// Obsolete.
		/// </summary>
		[DispId(508481)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_LayerStackStyle();
		/// <summary>
		/// Retrieves the Dielectric layer object above this layer stack.
		/// </summary>
		[DispId(508482)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_DielectricTop();
		/// <summary>
		/// Retrieves the Dielectric layer object below this layer stack.
		/// </summary>
		[DispId(508483)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_DielectricBottom();
		/// <summary>
		/// Get a value indicating whether the DielectricTop() object should be counted as a LayerStack Layer during enumeration.
		/// </summary>
		[DispId(508484)]
		bool GetState_ShowTopDielectric();
		/// <summary>
		/// Get a value indicating whether the DielectricBottom() object should be counted as a LayerStack Layer during enumeration.
		/// </summary>
		[DispId(508485)]
		bool GetState_ShowBotDielectric();
		/// <summary>
		/// Set 'ShowTopDielectric' to True if the TopDielectric() object should be counted as a LayerStack Layer during enumeration.
		/// </summary>
		[DispId(508486)]
		void SetState_ShowTopDielectric(bool argValue);
		/// <summary>
		/// Set 'ShowBotDielectric' to True if the BottomDielectric() object should be counted as a LayerStack Layer during enumeration.
		/// </summary>
		[DispId(508487)]
		void SetState_ShowBotDielectric(bool argValue);
		/// <summary>
		/// Obsolete.
		/// </summary>
		[DispId(508488)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_LayerStackStyle(int argSS);
		/// <summary>
		/// Removes the layer L from the layer stack.
		/// </summary>
		[DispId(508489)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RemoveFromStack(object argL);
		/// <summary>
		/// Inserts layer L into the stack below the layer ArgRefL.
		/// </summary>
		[DispId(508490)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void InsertInStackBelow(object argRefL, object argL);
		/// <summary>
		/// Inserts layer L into the stack above the layer ArgRefL.
		/// </summary>
		[DispId(508491)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void InsertInStackAbove(object argRefL, object argL);
		/// <summary>
		/// Retrieve the first layer interface, either a PCBSignalLayer, PCBInternalPlane or PCBMechanicalLayer.
		/// </summary>
		[DispId(508492)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_FirstLayer();
		/// <summary>
		/// Retrieve the next layer interface, either a PCBSignalLayer, PCBInternalPlane or PCBMechanicalLayer.
		/// </summary>
		[DispId(508493)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_NextLayer(object argL);
		/// <summary>
		/// Retrieve the previous layer interface, either a PCBSignalLayer, PCBInternalPlane or PCBMechanicalLayer.
		/// </summary>
		[DispId(508494)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_PreviousLayer(object argL);
		/// <summary>
		/// Retrieve the last layer interface, either a PCBSignalLayer, PCBInternalPlane or PCBMechanicalLayer.
		/// </summary>
		[DispId(508495)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_LastLayer();
		/// <summary>
		/// Adds the layer given as an integer layer id, the same form that
		/// Internal_GetState_LayerObject takes. Nothing is returned, so fetch the layer object
		/// afterwards with Internal_GetState_LayerObject if the new layer is needed.
		/// </summary>
		[DispId(508496)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void InsertLayer(int argL);
		/// <summary>
		/// Retrieves the last internal plane in the stack. The result is untyped, so callers must
		/// cast it to the plane interface before using it, as with the other layer retrievals here.
		/// </summary>
		[DispId(508497)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_LastInternalPlane();
		/// <summary>
		/// Retrieve the first interface of the first unused signal layer.
		/// </summary>
		[DispId(508498)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_FirstAvailableSignalLayer();
		/// <summary>
		/// Retrieve the interface of the first unused internal plane. This is the plane counterpart
		/// of Internal_FirstAvailableSignalLayer, and its result is untyped like the other layer
		/// retrievals here.
		/// </summary>
		[DispId(508499)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_FirstAvailableInternalPlane();
		/// <summary>
		/// Number of signal layers in the layer stack.
		/// </summary>
		[DispId(508500)]
		int SignalLayerCount();
		/// <summary>
		/// Number of layers in the layer stack.
		/// </summary>
		[DispId(508501)]
		int LayersInStackCount();
		/// <summary>
		/// Get the PCB: LayerObject interface associated with TV7_Layer L. It is REQUIRED to use either PCBServer.GetPCBBoardByPartName() or PCBILibBoard.GetState_CurrentComponentLayerStack() to retrieve a PCB board interface before use.
		/// </summary>
		[DispId(508502)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_LayerObject_V7(IV7_Layer argL);
	}
}
