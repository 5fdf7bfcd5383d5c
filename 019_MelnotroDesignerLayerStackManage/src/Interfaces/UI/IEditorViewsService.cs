/*
 * Creates the layer, stack and stack explorer views for a given scene object.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface IEditorViewsService {
        ILayerView GetLayerView(object scene);

        IStackView GetStackView(object scene);

        IStackExplorerView GetStackExplorerView(object scene);
    }
}
