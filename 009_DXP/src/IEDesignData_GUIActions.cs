/*
 * Declares late-bound COM GUI actions: a folder browser, a way to unregister the download action
 * for an item type, and a call that downloads a revision with a given set of file types.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IEDesignData_GUIActions
	{
		/// <summary>
		/// argFolder and argFullFolderPath are passed by ref, so the call can both read the
		/// caller's folder and path and replace them.
		/// </summary>
		[DispId(1977)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool BrowseFolders(object argVault, string argCategoryToFocusGUID, string argCategoryToExclude, object argCategoryChanged, ref object argFolder, ref string argFullFolderPath, string argFolderTypeFilter);

		[DispId(1978)]
		void UnegisterDownloadRevisionAction(string argItemType);

		[DispId(1979)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void DownloadRevisionAction(object argVault, object argRevision, ITransportSet argFileTypes);
	}
}
