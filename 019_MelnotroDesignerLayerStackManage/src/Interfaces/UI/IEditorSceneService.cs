/*
 * Supplies the editor scene that editor views draw on.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface IEditorSceneService {
        IEditorScene GetScene();
    }
}
