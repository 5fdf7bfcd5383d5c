/*
 * The view behind the stack explorer: an IEditorView holding the master stack and the selected
 * stack and layers, raising events for stack and layer selection changes, and finding the
 * IStackView drawn for a given substack. Flags mark image export and clipboard copy modes, and
 * settable layer thickness and stack width size the drawing.
 */
using System;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface IStackExplorerView : IEditorView, IDisposable
    {
        MasterLayerStack MasterStack { get; set; }

        Layer SelectedLayer { get; set; }

        Layer[] SelectedLayers { get; set; }

        LayerSubstack SelectedStack { get; set; }

        void SetSelectedStack(LayerSubstack stack, bool animated);

        event EventHandler SelectedStackChanged;

        event EventHandler SelectedLayerChanged;

        void UpdateStacksLayout();

        void BringSelectedStackIntoView(bool animated);

        bool ImageExportMode { get; set; }

        bool CopyToClipboardMode { get; set; }

        IStackView GetStackView(LayerSubstack stack);

        void FitViewAndPerformLayout();

        int LayerThickness { get; set; }

        int StackWidth { get; set; }

        /// <summary>
        /// Computes a layer thickness from a target height, the counterpart of the LayerThickness
        /// property.
        /// </summary>
        int GetLayerThicknessToFitHeight(int height);

        int GetMinimumStackWidth();
    }
}
