/*
 * A dispatch interface for saving and loading settings through a settings-files argument passed as
 * an untyped object, plus a page name query.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerInternalOptionsManager
	{

		#region COM Interface Wrapper Methods

		[DispId(4289)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SaveSettingsToFiles(object argSettingsFiles);

		/// <summary>
		/// Loading takes an extra install path string that saving does not.
		/// </summary>
		[DispId(4290)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void LoadSettingsFromFiles(object argSettingsFiles, string argDocumentsInstallPath);

		[DispId(4291)]
		string GetPageName();

		#endregion

	}
}
