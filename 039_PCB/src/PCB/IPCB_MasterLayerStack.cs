using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// Layer Stack containing pointers to SubStacks in Board LayerStack.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_MasterLayerStack : IPCB_LayerStackBase
	{
		/// <summary>
		/// PCB MasterLayerStack Inters: Retrieves the Substack at this index. The substack must have been previously created with CreateSubstack method.
		/// </summary>
		[DispId(508444)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_Substacks(int argIndex);
		/// <summary>
		/// Get the layer stack style used to visualise the different layers. The integer value must be one of the values in TLayerStack (see LayerStackStyle.h) and must be TLayerStack_Normal for Integrated layer stack (Master layer stack).
		/// </summary>
		[DispId(508445)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_LayerStackStyle();
		/// <summary>
		/// Set the layer stack style used to visualise the different layers. The integer value must be one of the values in TLayerStack (see LayerStackStyle.h) and must be TLayerStack_Normal for Integrated layer stack (Master layer stack).
		/// </summary>
		[DispId(508446)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_LayerStackStyle(int argStackStyle);
		/// <summary>
		/// PCB MasterLayerStack Inters: Gets the Board object to which this layer stack belongs.
		/// </summary>
		[DispId(508447)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Board();
		/// <summary>
		/// PCB MasterLayerStack Inters: Creates a new layer in the substacks and adds layer to the master layer stack.
		/// </summary>
		[DispId(508448)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateLayer(IV7_Layer argLayer);
		/// <summary>
		/// PCB MasterLayerStack Inters: Removes the passed PCB layer from substacks and master layer stack. The integer return value indicates success (= 1) or failure (= 0) of the removal.
		/// </summary>
		[DispId(508449)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool RemoveLayer(object argLayer);
		/// <summary>
		/// PCB MasterLayerStack Inters: Adds the layer on top of the master layer stack.
		/// </summary>
		[DispId(508450)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_InsertOnTop(object argLayer);
		/// <summary>
		/// PCB MasterLayerStack Inters: Adds the layer on bottom of the master layer stack.
		/// </summary>
		[DispId(508451)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_InsertOnBottom(object argLayer);
		/// <summary>
		/// PCB MasterLayerStack Inters: Adds the layer below the specified layer to the master layer stack. Raises an error if the specified layer is not in the master layer stack.
		/// </summary>
		[DispId(508452)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_InsertBelow(object argRefLayer, object argLayer);
		/// <summary>
		/// PCB MasterLayerStack Inters: Adds the layer above the specified layer to the master layer stack. Raises an error if the specified layer is not in the master layer stack.
		/// </summary>
		[DispId(508453)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_InsertAbove(object argRefLayer, object argLayer);
		/// <summary>
		/// PCB MasterLayerStack Inters: Disables/hides the passed layer in the SubStack. Layer must be previously added to substack via Internal_InsertOnTop, Internal_InsertOnBottom, Internal_InsertBelow or Internal_InsertAbove.
		/// </summary>
		[DispId(508454)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void DisableLayer(object argSubstack, object argLayer);
		/// <summary>
		/// PCB MasterLayerStack Inters: Enables/shows the passed layer in the SubStack. Layer must be previously added to substack via Internal_InsertOnTop, Internal_InsertOnBottom, Internal_InsertBelow or Internal_InsertAbove.
		/// </summary>
		[DispId(508455)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void EnableLayer(object argSubstack, object argLayer);
		/// <summary>
		/// PCB MasterLayerStack Inters: Creates a new substack and adds it to the master layer stack.
		/// </summary>
		[DispId(508456)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateSubstack();
		/// <summary>
		/// PCB MasterLayerStack Inters: Removes the passed PCB substack from the master layer stack. The integer return value indicates success (= 1) or failure (= 0) of the removal.
		/// </summary>
		[DispId(508457)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool RemoveSubstack(object argSubstack);
		/// <summary>
		/// PCB MasterLayerStack Inters: Retrieves the Substack with this name. The substack must have been previously created with CreateSubstack method.
		/// </summary>
		[DispId(508458)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSubstack(string argSubstackID);
		/// <summary>
		/// PCB MasterLayerStack Inters: Retrieves the Substack with this name. The substack must have been previously created with CreateSubstack method.
		/// </summary>
		[DispId(508459)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSubstack_1(object argSet, int argT);
		/// <summary>
		/// Returns number of substacks.
		/// </summary>
		[DispId(508460)]
		int SubstackCount();
		/// <summary>
		/// Populate LayerStack From Text String.
		/// </summary>
		[DispId(509371)]
		void Import_FromParameters(string argParams);
		/// <summary>
		/// Save LayerStack To Text String.
		/// </summary>
		[DispId(509372)]
		void Export_ToParameters(ref string argParams);
	}
}
