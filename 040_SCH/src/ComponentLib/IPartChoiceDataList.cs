/*
 * Holds part choice data items behind IDispatch. Add takes an untyped object and Internal_Get
 * hands an item back as object, so the caller must cast it to the expected item type.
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
	public interface IPartChoiceDataList : ComponentLib.IAbstractObjectList
	{
		[
			DispId(514925),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		[
			DispId(514926)
		]
		void Delete(int argI);

		[
			DispId(514927),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argI);
	}
}
