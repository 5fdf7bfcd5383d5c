/*
 * Provides the stack explorer UI and the stack editor UI.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface ILayerStackUiService {
        IStackExplorerUI GetStackExplorerUI();

        IStackEditorUI GetStackEditorUI();
    }
}
