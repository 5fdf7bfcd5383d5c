/*
 * Lists available stackup presets and maps a preset file name to its full path.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface IStackupPresetsService {
        StackupPresetInfo[] GetAvailablePresets();

        string GetPresetFullPath(string presetFileName);
    }
}
