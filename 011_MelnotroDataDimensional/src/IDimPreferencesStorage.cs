namespace Melnotro.Data.Dimensional;

/// <summary>
/// Represents a persistent storage for <see cref="IDimPreferences"/>.
/// </summary>
public interface IDimPreferencesStorage
{
    /// <summary>
    /// Preferences are saved and loaded under a caller-chosen string key.
    /// </summary>
    void Save(string key, IDimPreferences dimPreferences);

    IDimPreferences Load(string key);
}
