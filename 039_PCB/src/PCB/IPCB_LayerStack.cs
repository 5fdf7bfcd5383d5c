using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// Interface to a Layer Stack.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_LayerStack : IPCB_LayerStackBase
	{
		/// <summary>
		/// Get a value indicating whether the DielectricTop() object should be counted as a LayerStack Layer during enumeration.
		/// </summary>
		[DispId(505193)]
		bool GetState_ShowTopDielectric();
		/// <summary>
		/// Get a value indicating whether the DielectricBottom() object should be counted as a LayerStack Layer during enumeration.
		/// </summary>
		[DispId(505194)]
		bool GetState_ShowBotDielectric();
		/// <summary>
		/// Set 'ShowTopDielectric' to True if the TopDielectric() object should be counted as a LayerStack Layer during enumeration.
		/// </summary>
		[DispId(505195)]
		void SetState_ShowTopDielectric(bool argValue);
		/// <summary>
		/// Set 'ShowBotDielectric' to True if the BottomDielectric() object should be counted as a LayerStack Layer during enumeration.
		/// </summary>
		[DispId(505196)]
		void SetState_ShowBotDielectric(bool argValue);
		/// <summary>
		/// Get the PCB Board Inters: Retrieves the Board object to which this layer stack belongs.
		/// </summary>
		[DispId(508439)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Board();
		/// <summary>
		/// PCB LayerObject Inters: Get the LayerObject corresponding to the V7_Layer argument.
		/// </summary>
		[DispId(508440)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_LayerObject(int argLayer);
		/// <summary>
		/// PCB LayerObject Inters: Gets the LayerObject interface corresponding to the TV7_Layer argument.
		/// </summary>
		[DispId(508441)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_LayerObject_1(IV7_Layer argLayer);
		/// <summary>
		/// PCB LayerObject Inters: Retrieves the Dielectric layer object above this layer stack.
		/// </summary>
		[DispId(508442)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_DielectricTop();
		/// <summary>
		/// PCB LayerObject Inters: Retrieves the Dielectric layer object below this layer stack.
		/// </summary>
		[DispId(508443)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_DielectricBottom();
		/// <summary>
		/// PCB Layer Numeric Iters: Provides the total height of all layers above the current layer.
		/// </summary>
		[DispId(513011)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Get_ZTop(object argLayer);
		/// <summary>
		/// PCB Layer Numeric Iters: Provides the total height of all layers below the current layer.
		/// </summary>
		[DispId(513012)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Get_ZBottom(object argLayer);
	}
}
