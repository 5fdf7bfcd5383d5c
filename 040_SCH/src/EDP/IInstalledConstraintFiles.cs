/*
 * Queries installed constraint files through a count with an index lookup, a membership test by
 * path, the default file, and an edit call that returns a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IInstalledConstraintFiles
{
    [DispId(501555)]
    int InstalledConstraintFileCount();
    [DispId(501556)]
    string InstalledConstraintFile(
		[In] int argIndex);
    [DispId(501557)]
    bool ConstraintFileIsInstalled(
		[In] string argPath);
    [DispId(501558)]
    string DefaultConstraintFile();
    [DispId(501559)]
    bool EditInstalledConstraintFiles();
}
