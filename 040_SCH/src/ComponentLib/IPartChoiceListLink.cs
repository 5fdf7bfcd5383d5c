/*
 * Works as its own small collection over IDispatch: Count, Internal_Get, Add and Delete manage the
 * linked items, and Internal_FindByCatalogGUID looks one up by a catalog GUID string.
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
	public interface IPartChoiceListLink : ComponentLib.IAbstractObject
	{
		[
			DispId(510618)
		]
		int Count();

		[
			DispId(510619),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argIndex);

		[
			DispId(510620),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		/// <summary>
		/// Returns object like Internal_Get, so the caller must cast the found item before using
		/// it.
		/// </summary>
		[
			DispId(510621),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_FindByCatalogGUID(string argCatalogGUID);

		[
			DispId(514086)
		]
		void Delete(int argI);
	}
}
