/*
 * Declares the dispatch contract for one feature of a via structure: a feature type and a side as
 * bare ints and a material as a string. It adds copy and replicate members and a per-side
 * selectability test. Each of the three values has a getter and setter pair bound by DispId.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_ViaStructureFeature
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_ViaStructureFeature
	{
		[DispId(524988)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void CopyTo(object argFeature);

		[DispId(524989)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Replicate();

		[DispId(524877)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_FeatureType();

		[DispId(524878)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_FeatureType(int argType);

		[DispId(524879)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_Side();

		[DispId(524880)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Side(int argSide);

		/// <summary>
		/// Material is the only feature value carried as text, while type and side are ints.
		/// </summary>
		[DispId(524881)]
		string GetState_Material();

		[DispId(524882)]
		void SetState_Material(string argMaterial);

		[DispId(524979)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool GetState_CanSelectSide(int argSide);
	}
}
