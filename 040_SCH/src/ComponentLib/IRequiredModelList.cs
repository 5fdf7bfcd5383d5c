/*
 * Keeps required models in a list with access by index, by model ID and by model kind. Every
 * lookup returns object, so callers must cast the result.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface IRequiredModelList : ComponentLib.IAbstractObjectList
	{
		[
			DispId(510557),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		[
			DispId(510558),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Find(string argModelID);

		/// <summary>
		/// Takes the same model ID string as Internal_Find and also returns object.
		/// </summary>
		[
			DispId(510559),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_FindOrCreate(string argModelID);

		[
			DispId(510560),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argI);

		/// <summary>
		/// Keyed by a model kind string, not by a model ID.
		/// </summary>
		[
			DispId(510561),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_AddForModelKind(string argModelKind);

		[
			DispId(514082)
		]
		void Delete(int argI);
	}
}
