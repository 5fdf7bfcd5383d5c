using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IToDgalbeVio
	{

		#region COM Interface Wrapper Methods

		[DispId(579)]
		bool ToDo_ScanBegin();

		[DispId(580)]
		bool ToDo_ScanEnd();

		[DispId(581)]
		int ToDo_GetCount();

		[DispId(582)]
		string ToDo_GetItem(int argIndex);

		[DispId(583)]
		bool ToDo_ItemActivate(string argnItem);

		/// <summary>
		/// Identifies the item by its old text, which is replaced by the new text.
		/// </summary>
		[DispId(584)]
		bool ToDo_ItemUpdate(string argOldItem, string argNewItem);

		[DispId(585)]
		bool ToDo_ItemEdit(string argnItem);

		[DispId(586)]
		bool ToDo_ItemCanEdit();

		#endregion

	}
}
