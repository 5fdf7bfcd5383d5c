/*
 * Keeps required parameters in a list with access by index or by parameter name. Every getter
 * returns object, so the caller must cast the result.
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
	public interface IRequiredParameterList : ComponentLib.IAbstractObjectList
	{
		[
			DispId(510551),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		[
			DispId(510552),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Find(string argParameterName);

		/// <summary>
		/// Takes the same parameter name string as Internal_Find and also returns object.
		/// </summary>
		[
			DispId(510553),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_FindOrCreate(string argParameterName);

		[
			DispId(510554),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argI);

		[
			DispId(514081)
		]
		void Delete(int argI);
	}
}
