/*
 * Undoable move of one or more layers by one editable slot toward the top (Up) or the bottom of
 * the master stack; Rollback moves them back the other way.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class MoveLayerCommand : ICommand
    {
        public Layer[] Layers { get; set; }
        public bool Up { get; set; }

        public BuildupType Buildup { get; set; }

        private void Move(bool up)
        {
            MasterLayerStack m = Layers[0].MasterStack;

            m.BeginUpdate();

            // Sort layers
            SortedDictionary<int, Layer> layers =
                new SortedDictionary<int, Layer>(ComparerUtilities.FromComparison<int>(
                    (a, b) => a.CompareTo(b) * (up ? 1 : -1)));

            // Keys are editable indexes. Up sorts them ascending and down sorts them descending,
            // so the layer nearest the edge moves first into a free slot and the rest follow
            // without stepping over each other.
            foreach (Layer layer in Layers)
            {
                layers.Add(m.EditableLayers.IndexOf(layer), layer);
            }

            try
            {
                foreach (KeyValuePair<int, Layer> pair in layers)
                {
                    int index = pair.Key;
                    Layer layer = pair.Value;
                    // Outside a Custom buildup, a two-layer selection moves two slots instead of
                    // one, for example from editable index 5 up to 3.
                    int adjust = Buildup != BuildupType.Custom && Layers.Length == 2 ? 1 : 0;

                    if (up)
                    {
                        // Reaching an edge returns from the whole move. Because the edge-most
                        // layer is handled first, nothing has moved yet, and the finally still
                        // calls EndUpdate.
                        if (index == 0)
                        {
                            return;
                        }
                        else
                        {
                            index = m.EditableIndexToLayerIndex(index - (1 + adjust));
                        }
                    }
                    else
                    {
                        if (index >= m.EditableLayers.Count - 1)
                        {
                            return;
                        }
                        else
                        {
                            index = m.EditableIndexToLayerIndex(index + (1 + adjust));
                        }
                    }

                    // The target index was computed before the removal. Moving down, the removal
                    // shifts later layers back by one, so with editable layers A, B, C at the
                    // start of the list, moving A down targets index 1 and yields B, A, C.
                    m.Layers.Remove(layer);
                    m.Layers.Insert(index, layer);
                }
            }
            finally
            {
                m.EndUpdate();
            }
        }

        public void Execute()
        {
            Move(Up);
        }

        public void Rollback()
        {
            Move(!Up);
        }
    }
}
