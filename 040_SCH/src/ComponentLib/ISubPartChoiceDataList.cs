/*
 * Keeps sub-part choice data in a list bound late through IDispatch. Add and Internal_Get pass
 * items as object, and Delete removes an item by its int index.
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
	public interface ISubPartChoiceDataList : ComponentLib.IAbstractObjectList
	{
		[
			DispId(532218),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		[
			DispId(532217)
		]
		void Delete(int argI);

		[
			DispId(532219),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argI);
	}
}
