/*
 * Declares a late-bound COM contract, called through IDispatch by DispId, that reads a search
 * path's text, its absolute form, a subfolder flag and a project object.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISearchPath : IDMObject
	{
		[DispId(500548)]
		string DM_Path();

		[DispId(500549)]
		string DM_AbsolutePath();

		[DispId(500550)]
		bool DM_IncludeSubFolders();

		[DispId(500551)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		object Internal_DM_Project();
	}
}
