/*
 * Declares a late-bound COM boolean search condition holding an indexed list of query items that
 * can be counted, read, deleted or cleared; Internal_AddItem takes no argument and returns an
 * untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_SearchConditionBooleanQuery : IEDM_SearchCondition, IEDM_Object
	{
		[DispId(2571)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItem(int argIndex);

		[DispId(2572)]
		int GetItemCount();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2573)]
		object Internal_AddItem();

		[DispId(2574)]
		void ClearItems();

		[DispId(2575)]
		void DeleteItem(int argIndex);
	}
}
