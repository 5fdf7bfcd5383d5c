/*
 * A view drawing one substack, alone or inside the explorer as ViewMode says; it holds the
 * selected layer or layers, finds the ILayerView for a layer, and reports minimum width, text
 * widths and layer thickness for layout. Flags mark selection, export and clipboard modes.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Data;
    using Melnotro.Designer.LayerStackManager.UI;
    using System;
    
    internal interface IStackView : IEditorView, IDisposable {
        LayerSubstack Stack { get; set; }

        Layer SelectedLayer { get; set; }

        Layer[] SelectedLayers { get; set; }

        StackViewMode ViewMode { get; set; }

        event EventHandler SelectedLayerChanged;

        ILayerView GetLayerView(Layer layer);

        void UpdateStackLayout();

        bool IsSelected { get; set; }

        bool CanChangeSelectedLayer { get; set; }

        bool ImageExportMode { get; set; }

        bool CopyToClipboardMode { get; set; }

        /// <summary>
        /// Receives a mouse press on one of its layers, with the layer and the button pressed.
        /// </summary>
        void OnLayerViewMouseDown(Layer layer, System.Windows.Forms.MouseButtons button);

        int LayerThickness { get; set; }

        int GetLayerThicknessToFitHeight(int height);

        int GetMinimumWidth();

        int GetMaximumLayerNameTextWidth();

        int GetMaximumLayerThicknessTextWidth();
    }
}
