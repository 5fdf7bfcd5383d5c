/*
 * Stores per-user local paths for managed projects, keyed by a user GUID and a project GUID. It
 * also exposes export and import calls with no arguments.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_ManagedProjectsServicePreferences
{
    /// <summary>
    /// Returns a bool together with the path through an out string, while the matching setter
    /// returns nothing.
    /// </summary>
    [DispId(2722)]
    bool GetManagedProjectLocalPath(string argUserGUID, string argManagedProjectGUID,
                                     out string argManagedProjectLocalPath);

    [DispId(2723)]
    void SetManagedProjectLocalPath(string argUserGUID, string argManagedProjectGUID,
                                     string argManagedProjectLocalPath);

    [DispId(2724)]
    void Export_ToIni();

    [DispId(2725)]
    void Import_FromIni();

}
