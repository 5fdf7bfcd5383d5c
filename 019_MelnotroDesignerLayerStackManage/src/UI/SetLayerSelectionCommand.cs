/*
 * Undoable change of the UI's selected layers: Execute saves the current selection array before
 * replacing it, and Rollback puts that saved array back.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class SetLayerSelectionCommand : ICommand
    {
        public Layer[] SelectedLayers { get; set; }
        private Layer[] OldSelectedLayers { get; set; }
        public IEditorUI UI { get; set; }

        public void Execute()
        {
            OldSelectedLayers = UI.SelectedLayers;
            UI.SelectedLayers = SelectedLayers;
        }

        public void Rollback()
        {
            UI.SelectedLayers = OldSelectedLayers;
        }
    }
}
