/*
 * Declares the dispatch contract for a collection of via structures: a count with index lookup,
 * and creation and registration of structures passed as untyped object. It also holds a
 * per-feature-type counter that can be cleared, stepped and tested. Clear and
 * ClearFeatureTypeCounter are separate calls.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_ViaStructureManager
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_ViaStructureManager
	{
		[DispId(524985)]
		int GetState_Count();

		[DispId(524986)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_Item(int argIndex);

		[DispId(524987)]
		void Clear();

		[DispId(524897)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateViaStructure(bool argFullFeatureList, int argViaStructureType);

		[DispId(524898)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_RegisterViaStructure(object argViaStructure);

		[DispId(525167)]
		void ClearFeatureTypeCounter();

		/// <summary>
		/// The bool argument picks the direction of the change for the given feature type, so one
		/// member covers both directions.
		/// </summary>
		[DispId(525168)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ChangeFeatureTypeCounter(int argFeatureType, bool argIncrement);

		[DispId(525169)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool IsFeatureTypeExists(int argFeatureType);
	}
}
