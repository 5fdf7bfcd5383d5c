/*
 * Extends IDMObject with two late-bound calls: one returns a folder path string and the other an
 * include-subfolders flag.
 */
namespace EDP;

using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDeviceSheetFolder : IDMObject
{
    [DispId(500552)]
    string DM_FolderPath();

    [DispId(500553)]
    bool DM_IncludeSubFolders();
}
