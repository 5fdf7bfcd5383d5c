/*
 * A view drawing one layer, adding to IEditorView selection flags for the layer and its stack, a
 * clipboard-copy mode, and the measured widths of its name and thickness texts.
 */
using System;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    interface ILayerView : IEditorView, IDisposable {

        Layer Layer { get; set; }

        bool IsStackSelected { get; set; }

        bool IsSelected { get; set; }

        bool CopyToClipboardMode { get; set; }

        int GetLayerNameTextWidth();

        int GetLayerThicknessTextWidth();
    }
}
