/*
 * Keeps pin map entries in a list bound late through IDispatch, with Add, Delete and Internal_Get
 * keyed by DispId.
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
	public interface IPinMapList : IAbstractObjectList
	{
		[
			DispId(523796),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		[
			DispId(523797)
		]
		void Delete(int argI);

		[
			DispId(523799),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argI);

		/// <summary>
		/// Unlike Add, takes no argument, and it returns its item untyped, so callers must cast the
		/// result.
		/// </summary>
		[
			DispId(523877),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_AddNew();
	}
}
