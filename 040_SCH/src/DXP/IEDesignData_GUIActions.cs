/*
 * Groups folder and component-type browsing with the registration and running of revision
 * downloads. Every call goes through IDispatch by its DispId.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDesignData_GUIActions
{
    /// <summary>
    /// argFolder and argFullFolderPath are in-out, so the values passed in may come back replaced.
    /// The category strings, argCategoryChanged and the folder-type filter are input only.
    /// </summary>
    [DispId(1977)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool BrowseFolders([In] object argVault, [In][MarshalAs(UnmanagedType.BStr)] string argCategoryToFocusGUID, [In][MarshalAs(UnmanagedType.BStr)] string argCategoryToExclude, [In] object argCategoryChanged, [In][Out][MarshalAs(UnmanagedType.Interface)] ref object argFolder, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argFullFolderPath, [In][MarshalAs(UnmanagedType.BStr)] string argFolderTypeFilter);

    [DispId(1978)]
    void UnegisterDownloadRevisionAction([In][MarshalAs(UnmanagedType.BStr)] string argItemType);

    /// <summary>
    /// The file types are passed as a typed ITransportSet pointer, while the vault and revision are
    /// untyped objects.
    /// </summary>
    [DispId(1979)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DownloadRevisionAction([In] object argVault, [In] object argRevision, [In][MarshalAs(UnmanagedType.Interface)] ITransportSet argFileTypes);

    /// <summary>
    /// As with BrowseFolders, the component-type GUID travels both in and out through one
    /// by-reference string.
    /// </summary>
    [DispId(3917)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool BrowseComponentType([In] object argVault, [In][MarshalAs(UnmanagedType.BStr)] string argComponentTypeToFocusGUID, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argSelectedComponentTypeGUID);
}
