/*
 * Declares a late-bound COM script result holding an indexed list of atomic-group records that can
 * be counted, read, replaced at an index, appended, deleted or cleared, on top of the shared
 * result members.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDM_ScriptResult : IEDM_Result, IEDM_Object
	{
		[DispId(1325)]
		int GetAtomicGroupCount();

		[DispId(1326)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetAtomicGroup(int argIndex);

		[DispId(1327)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetAtomicGroup(int argIndex, object argRecord);

		[DispId(1328)]
		void DeleteAtomicGroup(int argIndex);

		[DispId(1329)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddAtomicGroup(object argRecord);

		[DispId(1330)]
		void ClearAtomicGroups();

		/// <summary>
		/// Looks a group up by an HRID string rather than by position, and, like the indexed
		/// getter, returns an untyped object the caller must cast.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1331)]
		object Internal_GetAtomicGroupByHRID(string argHRID);
	}
}
