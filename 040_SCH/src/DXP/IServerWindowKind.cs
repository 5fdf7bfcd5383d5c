/*
 * A dispatch interface that describes a window kind: its server record, name, caption, extension,
 * description, icon, and domain and editor flags. File load, save, import and export descriptions
 * and window kind classes are each read as a count plus an indexed getter. IsOfWindowKindClass
 * checks a class string directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerWindowKind
	{

		#region COM Interface Wrapper Methods

		[DispId(221)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetServerRecord();

		[DispId(222)]
		string GetName();

		[DispId(223)]
		string GetNewWindowCaption();

		[DispId(224)]
		string GetNewWindowExtension();

		[DispId(225)]
		string GetWindowKindDescription();

		[DispId(226)]
		string GetIconName();

		[DispId(227)]
		bool GetIsDomain();

		[DispId(228)]
		bool GetIsDocumentEditor();

		[DispId(229)]
		int FileLoadDescriptionCount();

		[DispId(230)]
		int FileSaveDescriptionCount();

		[DispId(231)]
		string GetFileLoadDescription(int argIndex);

		[DispId(232)]
		string GetFileSaveDescription(int argIndex);

		[DispId(233)]
		int GetWindowKindClassCount();

		[DispId(234)]
		string GetWindowKindClass(int argIndex);

		[DispId(235)]
		bool IsOfWindowKindClass(string argClass);

		/// <summary>
		/// The import and export members use DispIds 2519 to 2522, apart from the 221 to 235 block.
		/// </summary>
		[DispId(2519)]
		int FileImportDescriptionCount();

		[DispId(2520)]
		int FileExportDescriptionCount();

		[DispId(2521)]
		string GetFileImportDescription(int argIndex);

		[DispId(2522)]
		string GetFileExportDescription(int argIndex);

		#endregion

	}
}
