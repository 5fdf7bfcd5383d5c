/*
 * Undoable command that either inserts a layer into the master stack at an editable position or
 * removes it, then moves the UI selection to the new layer or to a neighbour of the removed one.
 * Execute and Rollback run these two operations in opposite roles.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class AddOrRemoveLayerCommand : ICommand
    {
        public MasterLayerStack MasterStack { get; set; }
        public Layer Layer { get; set; }
        public IEditorUI UI { get; set; }
        public int EditableIndex { get; set; }
        public bool Add { get; set; }

        /// <summary>
        /// EditableIndex counts only editable layers, so it is mapped to a position in the full
        /// Layers list before inserting. When the rollback flag is set, IsEnabled is left
        /// untouched, so re-adding a removed layer during undo does not change any substack's
        /// context.
        /// </summary>
        private void DoAdd(bool rollback)
        {
            // Insert the layer in the architecture
            Layer layer = Layer;
            MasterStack.Layers.Insert(MasterStack.EditableIndexToLayerIndex(EditableIndex), layer);

            if (!rollback)
            {
                // Solder mask and overlay layers are enabled only in the currently selected
                // substack; every other type is enabled in all substacks.
                if (layer.LayerType == LayerType.SolderMask || layer.LayerType == LayerType.Overlay)
                {
                    LayerSubstack substack = UI.SelectedStack;
                    SubstackLayerContext context = substack.GetLayerContext(layer);
                    context.IsEnabled = true;
                }
                else
                {
                    // Enable the new layer in all stacks
                    foreach (LayerSubstack substack in MasterStack.Substacks)
                    {
                        SubstackLayerContext context = substack.GetLayerContext(layer);
                        context.IsEnabled = true;
                    }
                }
            }

            // Select the new layer
            UI.SelectedLayer = layer;
        }

        /// <summary>
        /// Assumes the layer sits at EditableIndex in EditableLayers. The neighbour is picked
        /// before removal, while the indexes still hold: the next layer, else the previous one,
        /// else nothing. With three editable layers and EditableIndex 2, the first test fails (3
        /// &gt; 3 is false) and index 1 is chosen.
        /// </summary>
        private void DoRemove()
        {
            Layer layer = Layer;
            Layer layerToSelect = null;

            if (MasterStack.EditableLayers.Count > EditableIndex + 1)
            {
                layerToSelect = MasterStack.EditableLayers[EditableIndex + 1];
            }
            else if (MasterStack.EditableLayers.Count > EditableIndex - 1 && EditableIndex - 1 >= 0)
            {
                layerToSelect = MasterStack.EditableLayers[EditableIndex - 1];
            }
            else
            {
                layerToSelect = null;
            }

            // Remove the layer from the architecture
            MasterStack.Layers.Remove(layer);
            UI.SelectedLayer = layerToSelect;
        }

        public void Execute()
        {
            if (Add)
            {
                DoAdd(false);
            }
            else
            {
                DoRemove();
            }
        }

        public void Rollback()
        {
            if (Add)
            {
                DoRemove();
            }
            else
            {
                DoAdd(true);
            }
        }
    }
}
