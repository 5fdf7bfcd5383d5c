/*
 * Undoable command that either inserts a substack at Index and chooses which layers it enables, or
 * removes it and moves the stack selection to a neighbour. Rollback swaps the two operations.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class AddOrRemoveStackCommand : ICommand
    {
        public MasterLayerStack MasterStack { get; set; }
        public int Index { get; set; }
        public LayerSubstack Stack { get; set; }
        public IEditorUI UI { get; set; }
        public bool Add { get; set; }
        
        /// <summary>
        /// Decides whether the current layer selection counts as a multi-layer choice: a Custom
        /// buildup needs more than one selected layer, and any other buildup needs more than two.
        /// </summary>
        private void DoAdd()
        {
            bool insideUpdate = false;

            // Check if the user had selected multiple layers
            if (UI.SelectedLayers != null)
            {
                if (UI.SelectedBuildup == BuildupType.Custom)
                {
                    insideUpdate = UI.SelectedLayers.Length > 1;
                }
                else
                {
                    insideUpdate = UI.SelectedLayers.Length > 2;
                }
            }

            // The insert and the enabling run between BeginUpdate and EndUpdate, and the finally
            // makes sure EndUpdate runs even if one of them throws.
            MasterStack.BeginUpdate();
            try
            {
                MasterStack.Substacks.Insert(Index, Stack);

                // When the selection counted as multi-layer, the new stack's layers come from the
                // selected layers; otherwise they come from the selected stack's enabled layers.
                // With no stack selected, every editable layer is enabled, whatever the layer
                // selection.
                if (UI.SelectedStack != null)
                {
                    if (insideUpdate)
                    {
                        // Use the selected multilayer
                        foreach (Layer layer in UI.SelectedLayers)
                        {
                            SubstackLayerContext context = Stack.GetLayerContext(layer);
                            context.IsEnabled = true;
                        }
                    }
                    else
                    {
                        // Use the current stack as context
                        foreach (Layer layer in UI.SelectedStack.EnabledLayers)
                        {
                            SubstackLayerContext context = Stack.GetLayerContext(layer);
                            context.IsEnabled = true;
                        }
                    }
                }
                else
                {
                    foreach (Layer layer in UI.MasterStack.EditableLayers)
                    {
                        SubstackLayerContext context = Stack.GetLayerContext(layer);
                        context.IsEnabled = true;
                    }
                }
            }
            finally
            {
                MasterStack.EndUpdate();
            }

            UI.SelectedStack = Stack;
        }

        /// <summary>
        /// Index refers to Substacks and is converted to a position in FilteredSubstacks, the list
        /// the selection follows. The next filtered stack is selected, else the previous one, else
        /// none, all before the removal shifts positions.
        /// </summary>
        private void DoRemove()
        {
            int filteredIndex = MasterStack.SubstackIndexToFilteredIndex(Index);
            if (MasterStack.FilteredSubstacks.Count > filteredIndex + 1)
            {
                UI.SelectedStack = MasterStack.FilteredSubstacks[filteredIndex + 1];
            }
            else if (MasterStack.FilteredSubstacks.Count > filteredIndex - 1 && filteredIndex - 1 >= 0)
            {
                UI.SelectedStack = MasterStack.FilteredSubstacks[filteredIndex - 1];
            }
            else
            {
                UI.SelectedStack = null;
            }

            MasterStack.Substacks.Remove(Stack);
        }

        public void Execute()
        {
            if (Add)
            {
                DoAdd();
            }
            else
            {
                DoRemove();
            }
        }

        /// <summary>
        /// Rolling back a removal runs DoAdd, which enables layers in the re-inserted stack
        /// according to the selection current at that moment.
        /// </summary>
        public void Rollback()
        {
            if (Add)
            {
                DoRemove();
            }
            else
            {
                DoAdd();
            }
        }
    }
}
