/*
 * Builds a layer properties editor from a configuration object.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface ILayerPropertyEditingService {
        ILayerPropertiesEditor GetPropertiesEditor(LayerPropertiesEditorConfiguration configuration);
    }
}
