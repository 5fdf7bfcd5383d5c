/*
 * One named setting: its value, its registry value kind, a string form for writing to the
 * registry, and a flag telling whether it must be saved.
 */
using Microsoft.Win32;

namespace Melnotro.Controls.Wpf.Settings;

public interface ISetting
{
    public string SettingName { get; }
    public object SettingValue { get; set; }
    public RegistryValueKind RegistryType { get; }
    public string SettingValueStringForRegistry { get; }
    public bool NeedsSaving { get; }
}
