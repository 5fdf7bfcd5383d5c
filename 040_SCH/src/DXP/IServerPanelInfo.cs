/*
 * A dispatch interface that describes a panel: its name, category, bitmap and hotkey strings,
 * button and docking flags, whether several copies may be created, and which document and project
 * kinds it supports.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerPanelInfo
	{

		#region COM Interface Wrapper Methods

		[DispId(236)]
		string GetName();

		[DispId(237)]
		string GetCategory();

		[DispId(238)]
		string GetBitmap();

		[DispId(239)]
		string GetHotkey();

		[DispId(240)]
		bool GetButtonVisible();

		[DispId(241)]
		bool GetMultipleCreation();

		[DispId(242)]
		string GetCreationClassName();

		[DispId(243)]
		bool GetCanDockVertical();

		[DispId(244)]
		bool GetCanDockHorizontal();

		[DispId(245)]
		bool SupportsDocumentKind(string argKind);

		[DispId(246)]
		bool SupportsProjectKind(string argKind);

		/// <summary>
		/// Document kinds and project kinds are each read as a count plus an indexed getter, beside
		/// the direct Supports checks that take a kind string.
		/// </summary>
		[DispId(247)]
		int GetDocumentKindCount();

		[DispId(248)]
		string GetDocumentKinds(int argIndex);

		[DispId(249)]
		int GetProjectKindCount();

		[DispId(250)]
		string GetProjectKinds(int argIndex);

		#endregion

	}
}
