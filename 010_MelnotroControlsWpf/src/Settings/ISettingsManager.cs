/*
 * Manages named settings. It adds settings and checks whether they exist, finds them among
 * existing or cached ones, and creates them from a default value when absent. It also saves the
 * settings.
 */
namespace Melnotro.Controls.Wpf.Settings;

public interface ISettingsManager
{
    public void AddNewSetting<T>(string settingName, T settingValue);
    public bool SettingExists(string settingName);
    public ISetting FindExisitingOrCachedSetting<T>(string settingName, T defaultValue);
    public ISetting FindCachedSetting(string settingName);
    public ISetting GetOrCreateSetting<T>(string settingName, T defaultValue);
    public void SaveSettings();
}
