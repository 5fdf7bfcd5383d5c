/*
 * Keeps required part choices in a list bound late through IDispatch. Add and Internal_Get pass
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
	public interface IRequiredPartChoiceList : ComponentLib.IAbstractObjectList
	{
		[
			DispId(515076),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		[
			DispId(515077)
		]
		void Delete(int argI);

		[
			DispId(515078),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argI);
	}
}
