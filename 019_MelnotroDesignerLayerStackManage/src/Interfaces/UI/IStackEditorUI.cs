/*
 * Editor for one substack: it holds the stack and the selected layer or layers with a change
 * event, a back reference to the main IEditorUI, and a 2D or 3D mode, refreshes layout, and copies
 * to or pastes from the clipboard, with the copy optionally including a header.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Data;
    using System;
    
    internal interface IStackEditorUI {
        object UI {get;}

        LayerSubstack Stack {get; set;}

        Layer SelectedLayer {get; set;}

        Layer[] SelectedLayers {get; set;}

        event EventHandler SelectedLayerChanged;

        void UpdateStackLayout();

        IEditorUI EditorUI { get; set; }

        GraphicsViewMode GraphicsMode { get; set; }

        void CopyToClipboard(bool withHeader);

        void PasteFromClipboard();
    }
}
