/*
 * Declares a late-bound COM result for one atomic group: an HRID string with a setter and a
 * getter, plus an indexed command list that can be counted, read, replaced at an index, appended,
 * deleted or cleared, on top of the shared result members.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_ScriptAtomicGroupResult : IEDM_Result, IEDM_Object
	{
		[DispId(1317)]
		void SetHRID(string argValue);

		[DispId(1318)]
		string GetHRID();

		[DispId(1319)]
		int GetCommandCount();

		[DispId(1320)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetCommand(int argIndex);

		[DispId(1321)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetCommand(int argIndex, object argRecord);

		[DispId(1322)]
		void DeleteCommand(int argIndex);

		[DispId(1323)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddCommand(object argRecord);

		[DispId(1324)]
		void ClearCommands();
	}
}
