/*
 * Declares the late-bound COM members of a result that holds an indexed list of records: count,
 * read, add, delete and clear, plus lookups for the first error's index and message, on top of the
 * shared result members.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_RecordResultList : IEDM_Result, IEDM_Object
	{
		[DispId(1304)]
		int GetRecordsCount();

		[DispId(1305)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetRecord(int argIndex);

		[DispId(1306)]
		void ClearRecords();

		[DispId(1307)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_AddRecord();

		[DispId(1308)]
		void DeleteRecord(int argIndex);

		[DispId(1309)]
		int GetFirstErrorIndex();

		[DispId(1310)]
		string GetFirstErrorMessage();
	}
}
