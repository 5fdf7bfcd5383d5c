/*
 * Edits properties of one or more layers: set up from a configuration object, shown through an
 * untyped UI, finished by CommitEdits.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Data;
    
    internal interface ILayerPropertiesEditor {
        void Initialize(LayerPropertiesEditorConfiguration configuration);

        object UI { get;}

        Layer[] Layers { get; set;}

        void CommitEdits();
    }
}
