/*
 * Reads and writes the file-ownership warning levels for open and for save. Values are converted
 * between TFileOwnershipWarningLevel and the int form the preferences interface uses: the getters
 * cast the raw value to the enum, and the setters cast the enum to int.
 */
namespace DXP;

public static class IDXPWorkspacePreferencesHelper
{
    public static TFileOwnershipWarningLevel GetFileOwnership_WarningLevelOpen(this IDXPWorkspacePreferences dxpworkspacepreferencesIntf)
    {
        return (TFileOwnershipWarningLevel)dxpworkspacepreferencesIntf.Internal_GetFileOwnership_WarningLevelOpen();
    }
    public static TFileOwnershipWarningLevel GetFileOwnership_WarningLevelSave(this IDXPWorkspacePreferences dxpworkspacepreferencesIntf)
    {
        return (TFileOwnershipWarningLevel)dxpworkspacepreferencesIntf.Internal_GetFileOwnership_WarningLevelSave();
    }
    public static void SetFileOwnership_WarningLevelOpen(this IDXPWorkspacePreferences dxpworkspacepreferencesIntf, TFileOwnershipWarningLevel argValue)
    {
        // Sends the enum's underlying number, the same int form that DM_FileOwnership_BulkWarnEnd
        // and WarnIfOwnedByOther use.
        int i = (int)argValue;
        dxpworkspacepreferencesIntf.SetFileOwnership_WarningLevelOpen(i);
    }
    public static void SetFileOwnership_WarningLevelSave(this IDXPWorkspacePreferences dxpworkspacepreferencesIntf, TFileOwnershipWarningLevel argValue)
    {
        int i = (int)argValue;
        dxpworkspacepreferencesIntf.SetFileOwnership_WarningLevelSave(i);
    }
}
