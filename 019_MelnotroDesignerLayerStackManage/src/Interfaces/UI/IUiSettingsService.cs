/*
 * Stores untyped UI settings by string key; callers cast the values they read back.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface IUiSettingsService {
        object GetValue(string key);

        void SetValue(string key, object value);
    }
}
