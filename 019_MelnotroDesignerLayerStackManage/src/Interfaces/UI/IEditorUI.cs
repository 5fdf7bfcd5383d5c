/*
 * Describes the main editor: the master stack being edited, the selected substack, the selected
 * layer or layers and the buildup style, with change events for the layer and buildup selections.
 * It also saves, copies and pastes through the clipboard, sets graphics and editor modes, and
 * hands out the stack explorer UI.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Data;
    using System;
    
    internal interface IEditorUI {
        object UI {get;}

        MasterLayerStack MasterStack {get; set;}

        LayerSubstack SelectedStack {get; set;}

        Layer SelectedLayer {get; set;}

        Layer[] SelectedLayers {get; set;}

        event EventHandler SelectedLayerChanged;

        IStackExplorerUI StackExplorerUI {get;}

        GraphicsViewMode GraphicsMode {get; set;}

        EditorMode EditorMode {get; set;}

        void Save();

        BuildupType SelectedBuildup {get; set;}

        event EventHandler SelectedBuildupChanged;

        void CopyToClipboard();

        void PasteFromClipboard();

        Layer[] GetLairPairs(Layer[] selection);
    }
}
