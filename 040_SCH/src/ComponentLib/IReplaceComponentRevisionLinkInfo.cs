/*
 * Carries the data for replacing a component revision link: the old revision's GUID as a string,
 * plus a new revision and an items value that pass as untyped objects. It extends no base
 * interface, so these six methods are all it has.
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
	public interface IReplaceComponentRevisionLinkInfo
	{
		[
			DispId(515445)
		]
		string GetOldRevisionGUID();

		[
			DispId(515446)
		]
		void SetOldRevisionGUID(string argValue);

		[
			DispId(515447),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_GetNewRevision();

		[
			DispId(515448),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		void SetNewRevision(object argValue);

		[
			DispId(515449),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_GetItems();

		[
			DispId(515450),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		void SetItems(object argValue);
	}
}
