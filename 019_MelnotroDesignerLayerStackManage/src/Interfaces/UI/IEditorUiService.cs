/*
 * Supplies the main editor UI object.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface IEditorUiService {
        IEditorUI GetEditorUi();
    }
}
