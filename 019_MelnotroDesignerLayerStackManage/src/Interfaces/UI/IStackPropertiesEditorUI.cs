/*
 * Per-substack editor that tracks the buildup style: it holds the stack, the selected layer or
 * layers and the selected BuildupType, each with a change event, plus a layout refresh and a back
 * reference to the main IEditorUI.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Data;
    using Melnotro.Designer.LayerStackManager.Interfaces.UI;
    using System;
    using System.ComponentModel;
    
    internal interface IStackPropertiesEditorUI {
        object UI { get; }

        LayerSubstack Stack { get; set; }

        Layer SelectedLayer { get; set; }

        Layer[] SelectedLayers { get; set; }

        event EventHandler SelectedLayerChanged;

        void UpdateStackLayout();

        BuildupType SelectedBuildup { get; set; }

        event EventHandler SelectedBuildupChanged;

        IEditorUI EditorUI { get; set; }
    }
}
