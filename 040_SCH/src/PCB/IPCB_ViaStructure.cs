/*
 * Declares the dispatch contract for a via structure: a set of features that can be counted,
 * fetched by index or by type, and checked for editability. The structure itself can be copied,
 * compared, replicated and round-tripped through a string. Calls bind by each member's DispId, so
 * the out-of-order numbers do no harm but must not change.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_ViaStructure
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_ViaStructure
	{
		/// <summary>
		/// CopyTo and IsEqual take the other structure as untyped object, so nothing in the C#
		/// signature restricts what is passed.
		/// </summary>
		[DispId(524958)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void CopyTo(object argViaStructure);

		[DispId(525013)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool IsEqual(object argViaStructure);

		[DispId(524984)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Replicate();

		[DispId(524959)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_StructureType();

		[DispId(524960)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_StructureType(int argValue);

		/// <summary>
		/// GetState_FeaturesCount pairs with the index-based Internal_GetState_Feature, while
		/// Internal_GetState_FeatureByType looks a feature up by an int type instead.
		/// </summary>
		[DispId(524883)]
		int GetState_FeaturesCount();

		[DispId(524884)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_Feature(int argIndex);

		[DispId(524885)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_FeatureByType(int argType);

		[DispId(524961)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool GetState_CanEditFeature(int argType);

		[DispId(524962)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool GetState_CanEditSide(int argType);

		[DispId(524963)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool GetState_CanEditMaterial(int argType);

		[DispId(524992)]
		void SetState_vIndexForSave(int argIndex);

		[DispId(524993)]
		int GetState_vIndexForSave();

		[DispId(524996)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_FeaturesSide(int argValue);

		[DispId(525170)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		DXP.ITransportSet Internal_GetFeatureTypes();

		[DispId(525863)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_FeaturesSide();

		/// <summary>
		/// Serialize and Deserialize exchange the whole structure as a string, giving a text round
		/// trip alongside the object-based CopyTo.
		/// </summary>
		[DispId(528240)]
		string Serialize();

		[DispId(528239)]
		void Deserialize(string argData);
	}
}
