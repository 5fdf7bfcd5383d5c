/*
 * Declares a dispatch interface for the list of folders searched for device sheets and for finding
 * sheets in them. Folders are addressed by int index, with a count, a path and subfolder flag per
 * index, and calls to add, set, delete or clear entries.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDeviceSheetManager
{
    [DispId(503345)]
    void EditDeviceFolderList();

    [DispId(503346)]
    string FindDeviceSheetPath(string argFileName);

    /// <summary>
    /// argFileName is passed by ref so the call can both read and replace it, and the path comes
    /// back through argFilePath alongside the bool result.
    /// </summary>
    [DispId(503347)]
    bool BrowseDeviceSheet(
        ref string argFileName,
        out string argFilePath);

    [DispId(503348)]
    int GetFoldersCount();

    [DispId(503349)]
    string GetFolders_FolderPath(int argIndex);

    [DispId(503350)]
    bool GetFolders_SearchSubFolders(int argIndex);

    [DispId(503351)]
    bool WillSearchDeviceFolder(string argFolderPath);

    [DispId(503352)]
    bool AddDeviceFolder(
        string argFolderPath,
        bool argSearchSubfolder);

    [DispId(503353)]
    bool ChooseDeviceFolder(ref string argFolderPath);

    [DispId(503354)]
    string ConvertDeviceSheetPathToName(string argFilePath);

    [DispId(503355)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCurrentProject();

    [DispId(503356)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void MakeCurrentProject(object argProject);

    [DispId(503357)]
    void SetDeviceFolder(
        int argIndex,
        string argFolderPath,
        bool argSearchSubfolder);

    [DispId(503358)]
    void ClearFolders();

    [DispId(503359)]
    void DeleteFolder(int argIndex);

    /// <summary>
    /// Returns one matching path directly and hands any other matches back through
    /// argOtherMatchingPaths.
    /// </summary>
    [DispId(503360)]
    string FindAllDeviceSheetPaths(
        string argFileName,
        out string argOtherMatchingPaths);
}
