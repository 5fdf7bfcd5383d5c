/*
 * Keeps part choice list choices in a list bound late through IDispatch. Items go in and come out
 * as object through Add and Internal_Get, and Delete removes an item by its int index.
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
	public interface IPartChoiceListChoiceList : ComponentLib.IAbstractObjectList
	{
		[
			DispId(510642),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		[
			DispId(510643),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argI);

		[
			DispId(514088)
		]
		void Delete(int argI);
	}
}
