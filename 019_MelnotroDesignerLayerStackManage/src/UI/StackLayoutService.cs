/*
 * Computes vertical positions for every layer of every substack in a master stack, so that layers
 * shared by all substacks sit at the same height in each substack, and caches the result per
 * master stack until InvalidateLayout drops it. CalculateLayoutData first picks anchor layers
 * enabled in all non-empty substacks, spaces them by the largest number of enabled layers any
 * substack has between them, and places each anchor in every substack. It then walks up and down
 * from each anchor through each substack's enabled layers until it reaches a layer already placed,
 * and finally shifts all positions so the topmost one is at zero.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.LayerStackManager.UI
{
    [Export(typeof(IStackLayoutService))]
    internal class StackLayoutService : IStackLayoutService
    {
        /// <summary>
        /// Results are keyed by master stack and stay until InvalidateLayout removes them, so a
        /// stack's entry must be invalidated after that stack is edited.
        /// </summary>
        private Dictionary<MasterLayerStack, StacksLayoutData> layoutDataCache = new Dictionary<MasterLayerStack, StacksLayoutData>();

        /// <summary>
        /// Anchor layers are the editable layers enabled in every substack that has at least one
        /// enabled layer, kept in editable-layer order. Substacks with nothing enabled are skipped
        /// so they cannot empty the list. If no layer qualifies, the first editable layer is used
        /// alone, which requires at least one editable layer.
        /// </summary>
        private Layer[] FindAllContiguousLayers(MasterLayerStack masterStack)
        {
            List<Layer> list = new List<Layer>(masterStack.EditableLayers);
            foreach (LayerSubstack substack in masterStack.Substacks.Where( x => x.EnabledLayers.Length > 0))
            {
                list.RemoveAll((Layer x) => !substack.GetLayerContext(x).IsEnabled);
            }
            if (list.Count == 0)
            {
                return new Layer[1] { masterStack.EditableLayers[0] };
            }
            return list.ToArray();
        }

        /// <summary>
        /// Places one layer at the cursor and moves the cursor by one step of LayerThickness plus
        /// SpacingBetweenLayersInStack (10 with the default dimensions). Going down, it records the
        /// current position and then advances; going up, it steps back first and then records. From
        /// 0 going down: layer at 0, cursor at 10, index 1. From 0 going up: cursor and layer at
        /// -10, index -1, and the minimum becomes -10.
        /// </summary>
        private LayerLayoutData LayoutLayer(ref int verticalPosition, ref int verticalIndex, SubstackLayerContext layerContext, Dictionary<SubstackLayerContext, LayerLayoutData> laidoutLayers, ref int minimumVerticalPosition, ref int minimumVerticalIndex, bool down)
        {
            int position, index;
            LayerLayoutData value;
            IStackLayoutDimensions layoutDimensions = LayoutDimensions;
            int thickness = layoutDimensions.LayerThickness;
            int spacing = layoutDimensions.SpacingBetweenLayersInStack;
            if (down)
            {
                position = verticalPosition;
                index = verticalIndex;
                verticalPosition += thickness + spacing;
                verticalIndex++;
            }
            else
            {
                verticalPosition -= spacing + thickness;
                verticalIndex--;
                position = verticalPosition;
                index = verticalIndex;
            }
            // Tracks the smallest position reached, so CalculateLayoutData can shift everything to
            // start at zero.
            if (verticalPosition < minimumVerticalPosition)
            {
                minimumVerticalPosition = verticalPosition;
                minimumVerticalIndex = verticalIndex;
            }
            // A layer that is already placed keeps its first position, although the cursor has
            // still moved.
            if (!laidoutLayers.TryGetValue(layerContext, out value))
            {
                value = new LayerLayoutData
                {
                    Layer = layerContext.Layer,
                    Substack = layerContext.Substack,
                    VerticalPosition = position,
                    VerticalIndex = index
                };
                laidoutLayers.Add(layerContext, value);
            }
            return value;
        }

        /// <summary>
        /// Gives each anchor after the first its offset from the first anchor. The gap between two
        /// consecutive anchors is the largest count, over all substacks, of enabled editable layers
        /// from the earlier anchor up to but not including the later one. For example, anchors at
        /// editable indices 0 and 3, with substack A enabling indices 0, 1 and 2 and substack B
        /// enabling 0 and 2, give a maximum of 3, so the second anchor sits at position 30, index
        /// 3.
        /// </summary>
        private LayerLayoutData[] GetContiguousLayersVerticalPositions(MasterLayerStack masterStack, Layer[] contiguousLayers)
        {
            LayerLayoutData[] contiguosLayersData = new LayerLayoutData[contiguousLayers.Length];
            contiguosLayersData[0] = new LayerLayoutData();

            var _layoutDimensions = LayoutDimensions;

            for (int i = 1; i < contiguousLayers.Length; i++)
            {
                int maxEnabledLayerCount = 0;
                foreach (var substack in masterStack.Substacks)
                {
                    int contiguousIndex1 = masterStack.EditableLayers.IndexOf(contiguousLayers[i - 1]);
                    int contiguousIndex2 = masterStack.EditableLayers.IndexOf(contiguousLayers[i]);
                    int enabledLayerCount = 0;
                    for (int j = contiguousIndex1; j < contiguousIndex2; j++)
                    {
                        var lc = substack.GetLayerContext(masterStack.EditableLayers[j]);
                        if (lc.IsEnabled)
                        {
                            enabledLayerCount++;
                        }
                    }
                    if (enabledLayerCount > maxEnabledLayerCount)
                    {
                        maxEnabledLayerCount = enabledLayerCount;
                    }
                }

                // Offsets add up, so each anchor is placed below the previous one by its own gap;
                // once the first element is dropped, result element k belongs to anchor k+1, which
                // is why CalculateLayoutData reads it with i - 1.
                contiguosLayersData[i] = new LayerLayoutData
                {
                    VerticalPosition = contiguosLayersData[i - 1].VerticalPosition + (maxEnabledLayerCount) * (_layoutDimensions.LayerThickness + _layoutDimensions.SpacingBetweenLayersInStack),
                    VerticalIndex = contiguosLayersData[i - 1].VerticalIndex + (maxEnabledLayerCount)
                };
            }

            return contiguosLayersData.Skip(1).ToArray(); // first element in array is always empty ( 0 offset ) - we don't need it
        }

        /// <summary>
        /// Only overlay, paste mask and solder mask layers report an orientation; any other layer
        /// gives null, which the downward walk treats as no reason to stop.
        /// </summary>
        private LayerOrientation? GetLayerOrientation(Layer layer)
        {
            if (layer is OverlayLayer c)
            {
                return new LayerOrientation?(c.Orientation);
            }
            if (layer is PasteMaskLayer p)
            {
                return new LayerOrientation?(p.Orientation);
            }
            if (layer is SolderMaskLayer m)
            {
                return new LayerOrientation?(m.Orientation);
            }
            return default(LayerOrientation?);
        }

        /// <summary>
        /// Gets the layout data for a stack
        /// </summary>
        /// <param name="masterStack">The stack to get the layout for</param>
        /// <returns>The layout data</returns>
        public StacksLayoutData GetLayoutData(MasterLayerStack masterStack)
        {
            // The first request for a master stack computes and stores its layout; later requests
            // return the same object until the stack is invalidated.
            if (!layoutDataCache.TryGetValue(masterStack, out var value))
            {
                value = CalculateLayoutData(masterStack);
                layoutDataCache.Add(masterStack, value);
            }
            return value;
        }

        /// <summary>
        /// Calculates the layout data for all stacks
        /// </summary>
        /// <returns>The layout data</returns>
        public StacksLayoutData CalculateLayoutData(MasterLayerStack masterStack)
        {
            // The minimums start at 0, so the final shift is never negative.
            int minimumVerticalPosition = 0;
            int minimumVerticalIndex = 0;
            Layer[] contiguousLayers = FindAllContiguousLayers(masterStack);
            Dictionary<SubstackLayerContext, LayerLayoutData> laidoutLayers = new Dictionary<SubstackLayerContext, LayerLayoutData>();
            LayerLayoutData[] contiguousLayersVerticalPositions = GetContiguousLayersVerticalPositions(masterStack, contiguousLayers);
            int i = 0;
            int[] contiguousLayerPositions = new int[contiguousLayers.Length];
            int[] contiguousLayerIndexes = new int[contiguousLayers.Length];
            // Places every anchor in every substack at its offset. The stored start is the cursor
            // after the anchor, that is the offset plus one step; this is where the downward walk
            // from that anchor begins, and it is the same for every substack.
            for (int j = 0; j < contiguousLayers.Length; j++)
            {
                Layer layer = contiguousLayers[j];
                foreach (LayerSubstack substack in masterStack.Substacks)
                {
                    var context = substack.GetLayerContext(layer);
                    int position = i == 0 ? 0 : contiguousLayersVerticalPositions[i - 1].VerticalPosition;
                    int index = i == 0 ? 0 : contiguousLayersVerticalPositions[i - 1].VerticalIndex;
                    LayoutLayer(ref position, ref index, context, laidoutLayers, ref minimumVerticalPosition, ref minimumVerticalIndex, down: true);
                    contiguousLayerPositions[i] = position;
                    contiguousLayerIndexes[i] = index;
                }
                i++;
            }

            i = 0;
            // For each anchor and substack, this fills in the nearby enabled layers, first upward
            // and then downward, and each walk stops at the first layer already placed, such as
            // the previous or next anchor.
            foreach (Layer anchorLayer in contiguousLayers)
            {
                foreach (LayerSubstack substack in masterStack.Substacks)
                {
                    // The upward walk starts at the anchor's own position, so the first layer
                    // above it lands one step higher.
                    int position = i == 0 ? 0 : laidoutLayers[substack.GetLayerContext(contiguousLayers[i])].VerticalPosition;
                    int index = i == 0 ? 0 : laidoutLayers[substack.GetLayerContext(contiguousLayers[i])].VerticalIndex;
                    for (int k = masterStack.EditableLayers.IndexOf(anchorLayer) - 1; k >= 0; k--)
                    {
                        SubstackLayerContext context = substack.GetLayerContext(masterStack.EditableLayers[k]);
                        if (laidoutLayers.ContainsKey(context))
                        {
                            break;
                        }
                        if (context.IsEnabled)
                        {
                            LayoutLayer(ref position, ref index, context, laidoutLayers, ref minimumVerticalPosition, ref minimumVerticalIndex, down: false);
                        }
                    }
                    position = contiguousLayerPositions[i];
                    index = contiguousLayerIndexes[i];
                    for (int l = masterStack.EditableLayers.IndexOf(anchorLayer) + 1; l < masterStack.EditableLayers.Count; l++)
                    {
                        SubstackLayerContext context = substack.GetLayerContext(masterStack.EditableLayers[l]);
                        if (laidoutLayers.ContainsKey(context))
                        {
                            break;
                        }
                        if (context.IsEnabled)
                        {
                            var layerOrientation = GetLayerOrientation(masterStack.EditableLayers[l]);
                            // A top-oriented layer below any anchor except the last ends the
                            // downward walk, and is left for the next anchor's upward walk to
                            // place above that anchor.
                            if (layerOrientation != null && layerOrientation.Value == LayerOrientation.Top && i != contiguousLayers.Length - 1)
                            {
                                break;
                            }
                            LayoutLayer(ref position, ref index, context, laidoutLayers, ref minimumVerticalPosition, ref minimumVerticalIndex, down: true);
                        }
                    }
                }
                i++;
            }
            // Shifts every layer by the negated minimum so the topmost one sits at position 0 and
            // index 0; with a minimum of -20, a layer at -20 moves to 0 and the first anchor moves
            // to 20.
            foreach (LayerLayoutData value in laidoutLayers.Values)
            {
                value.VerticalPosition += -minimumVerticalPosition;
                value.VerticalIndex += -minimumVerticalIndex;
            }
            // ContiguousLayers holds the anchor layers as a set, next to the per-context
            // positions.
            return new StacksLayoutData
            {
                LayerData = laidoutLayers,
                ContiguousLayers = new HashSet<Layer>(contiguousLayers)
            };
        }

        /// <summary>
        /// Lets the layout service know that the associated stack has been modified and as such the layout needs to be recalculated
        /// </summary>
        /// <param name="stack">The stack to invalidate</param>
        public void InvalidateLayout(MasterLayerStack stack)
        {
            // Invalidating a stack that is not cached does nothing; the next GetLayoutData call
            // recomputes the layout.
            if (layoutDataCache.ContainsKey(stack))
            {
                layoutDataCache.Remove(stack);
            }
        }

        /// <summary>
        /// A single dimensions instance serves every layout that this service computes.
        /// </summary>
        private IStackLayoutDimensions dimensions = new StackLayoutDimensions();

        public IStackLayoutDimensions LayoutDimensions => this.dimensions;
    }
}
