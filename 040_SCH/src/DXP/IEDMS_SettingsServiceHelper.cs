/*
 * Writes and reads named settings through a settings service: SetSettings sends a dictionary of
 * wide strings, and GetSettings sends a list of setting names and receives the dictionary as an
 * out value, both with a bool result and an out error message.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_SettingsServiceHelper
{
    public static bool SetSettings(this IEDMS_SettingsService edms_settingsserviceIntf, IEDMS_DictionaryWideString argSettings, out string argErrorMsg)
    {
        object
            inArgSettings = argSettings;
        return edms_settingsserviceIntf.SetSettings(inArgSettings, out argErrorMsg);
    }

    /// <summary>
    /// Only the names list is widened; argSettings is an out parameter typed
    /// IEDMS_DictionaryWideString and is passed straight through.
    /// </summary>
    public static bool GetSettings(this IEDMS_SettingsService edms_settingsserviceIntf, IWideStrings argSettingsNames, out IEDMS_DictionaryWideString argSettings, out string argErrorMsg)
    {
        object
            inArgSettingsNames = argSettingsNames;
        return edms_settingsserviceIntf.GetSettings(inArgSettingsNames, out argSettings, out argErrorMsg);
    }
}
}
