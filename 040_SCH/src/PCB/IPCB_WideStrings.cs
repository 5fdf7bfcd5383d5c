/*
 * Declares a dispatch string list with add, indexed get and put, count, clear, a sorted flag and a
 * duplicates setting held as an int. Bulk changes are bracketed by a BeginUpdate and EndUpdate
 * pair.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_WideStrings
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_WideStrings
	{
		[DispId(505766)]
		int Add(string argValue);

		/// <summary>
		/// BeginUpdate and EndUpdate are separate calls, so matching each begin with an end is left
		/// to the caller.
		/// </summary>
		[DispId(505767)]
		void BeginUpdate();

		[DispId(505768)]
		void Clear();

		[DispId(505769)]
		void EndUpdate();

		[DispId(505770)]
		string Get(int argIndex);

		[DispId(505771)]
		int GetCount();

		[DispId(505772)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetDuplicates();

		[DispId(505773)]
		bool GetSorted();

		[DispId(505774)]
		void Put(int argIndex, string argValue);

		[DispId(505775)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetDuplicates(int argValue);

		[DispId(505776)]
		void SetSorted(bool argValue);
	}
}
