/*
 * A dispatch interface that describes a server record: version, date, description and path
 * strings, capability flags, and the window kinds, commands and panel infos it declares. Each
 * collection comes as a count plus an indexed hidden getter that returns an untyped object. Window
 * kinds and panel infos can also be looked up by name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerRecord
	{

		#region COM Interface Wrapper Methods

		[DispId(199)]
		string GetVersion();

		[DispId(200)]
		string GetCopyRight();

		[DispId(201)]
		string GetDate();

		[DispId(202)]
		string GetGeneralInfo();

		[DispId(203)]
		bool GetSupportsDDBRead();

		[DispId(204)]
		bool GetSupportsDDBWrite();

		[DispId(205)]
		bool GetSystemExtension();

		[DispId(206)]
		string GetName();

		[DispId(207)]
		string GetInsPath();

		[DispId(208)]
		string GetExePath();

		[DispId(209)]
		string GetDescription();

		[DispId(210)]
		bool GetServerFileExist();

		[DispId(211)]
		bool GetIsDocumentWizard();

		[DispId(212)]
		string GetRCSFilePath();

		[DispId(213)]
		int GetWindowKindCount();

		[DispId(214)]
		int GetCommandCount();

		[DispId(215)]
		int GetPanelInfoCount();

		[DispId(216)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetCommand(int argIndex);

		[DispId(217)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetWindowKind(int argIndex);

		[DispId(218)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetWindowKindByName(string argName);

		[DispId(219)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetPanelInfo(int argIndex);

		[DispId(220)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetPanelInfoByName(string argName);

		/// <summary>
		/// Document filters are read with GetDocumentFilterCount and GetDocumentFilter, which
		/// returns kind and filter through out parameters. Their DispIds sit well apart from the
		/// 199 to 220 block, so each id has to stay exactly as declared.
		/// </summary>
		[DispId(692)]
		int GetDocumentFilterCount();

		[DispId(693)]
		void GetDocumentFilter(int argIndex, out string argKind, out string argFilter);

		#endregion

	}
}
