/*
 * Converts the file ownership warning levels for opening and saving between
 * TFileOwnershipWarningLevel and the integers the preferences interface uses. The getters cast the
 * integer to the enum and the setters cast the enum back, so a round trip leaves the value
 * unchanged.
 */
namespace DXP
{
	public static class IDXPWorkspacePreferencesHelper
	{
		public static TFileOwnershipWarningLevel GetFileOwnership_WarningLevelOpen(this IDXPWorkspacePreferences dxpworkspacepreferencesIntf)
		{
			int result = dxpworkspacepreferencesIntf.Internal_GetFileOwnership_WarningLevelOpen();
			// There is no range check, so an integer outside the enum's members still becomes a
			// TFileOwnershipWarningLevel value.
			return (TFileOwnershipWarningLevel)(result);
		}

		public static TFileOwnershipWarningLevel GetFileOwnership_WarningLevelSave(this IDXPWorkspacePreferences dxpworkspacepreferencesIntf)
		{
			int result = dxpworkspacepreferencesIntf.Internal_GetFileOwnership_WarningLevelSave();
			return (TFileOwnershipWarningLevel)(result);
		}

		public static void SetFileOwnership_WarningLevelOpen(this IDXPWorkspacePreferences dxpworkspacepreferencesIntf, TFileOwnershipWarningLevel argValue)
		{
			int argValueLocalInteger = (int)argValue;
			dxpworkspacepreferencesIntf.SetFileOwnership_WarningLevelOpen(argValueLocalInteger);
		}

		public static void SetFileOwnership_WarningLevelSave(this IDXPWorkspacePreferences dxpworkspacepreferencesIntf, TFileOwnershipWarningLevel argValue)
		{
			int argValueLocalInteger = (int)argValue;
			dxpworkspacepreferencesIntf.SetFileOwnership_WarningLevelSave(argValueLocalInteger);
		}
	}
}
