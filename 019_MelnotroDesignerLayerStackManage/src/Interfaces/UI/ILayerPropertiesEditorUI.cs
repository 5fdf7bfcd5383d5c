/*
 * UI side of layer property editing, holding one layer, a layer array, a substack and whether a
 * layer pair is selected.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Data;
    
    internal interface ILayerPropertiesEditorUI {
        object UI { get; }

        Layer Layer { get; set; }

        Layer[] Layers { get; set; }

        LayerSubstack Stack { get; set; }

        bool LayerPairSelected { get; set; }
    }
}
