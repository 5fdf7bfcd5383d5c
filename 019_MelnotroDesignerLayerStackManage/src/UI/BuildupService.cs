/*
 * Adds, deletes and moves layers in a layer stack, and checks whether each of those is allowed, by
 * turning each request into command objects run through the imported commands service. A position
 * throughout is an index into MasterStack.EditableLayers, and the top and bottom signal layers
 * mark off the inner region where most rules apply. For the LayerPairs, InternalLayerPairs and
 * BuildUp buildups, adds and deletes are combined with dielectric-retyping commands. Those
 * commands are computed on a copy of the layer list with the pending change already applied,
 * because none of the commands has run yet when the list is built.
 */
using Melnotro.Designer.LayerStackManager.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.LayerStackManager.UI
{
    /// <summary>
    /// MEF exports this class as IBuildupService and fills the two [Import] fields. The appearance
    /// service names each new layer and the commands service runs every command this class builds.
    /// </summary>
    [Export(typeof(IBuildupService))]
    internal class BuildupService : IBuildupService
    {
        [Import]
        private IStackupAppearanceService stackupAppearanceService;
        [Import]
        private ICommandsService commandsService;

        /// <summary>
        /// An add is allowed only when a substack is selected. Signal and internal-plane adds are
        /// capped by master-stack counts (fewer than 32 and 16). Any other layer type is allowed.
        /// </summary>
        public bool CanAddLayers(AddLayersConfiguration configuration)
        {
            if (configuration.UI.SelectedStack == null)
            {
                return false;
            }

            switch (configuration.LayerType)
            {
                case LayerType.Signal:
                    return configuration.MasterStack.SignalLayersCount < 32;
                case LayerType.InternalPlane:
                    return configuration.MasterStack.InternalPlanesCount < 16;
                // Overlay adds a set of surface layers, so it is refused only when every one of
                // top overlay, top solder mask, bottom solder mask and bottom overlay is already
                // enabled. If any of them is missing, the nested checks fall through to true.
                case LayerType.Overlay:
                    var layers = configuration.UI.SelectedStack.EnabledLayers;
                    if (layers.FirstOrDefault(x => x.LayerType == LayerType.Overlay && ((OverlayLayer)x).Orientation == LayerOrientation.Top) != null)
                    {
                        if (layers.FirstOrDefault(x => x.LayerType == LayerType.SolderMask && ((SolderMaskLayer)x).Orientation == LayerOrientation.Top) != null)
                        {
                            if (layers.FirstOrDefault(x => x.LayerType == LayerType.SolderMask && ((SolderMaskLayer)x).Orientation == LayerOrientation.Bottom) != null)
                            {
                                return layers.FirstOrDefault(x => x.LayerType == LayerType.Overlay && ((OverlayLayer)x).Orientation == LayerOrientation.Bottom) == null;
                            }
                        }
                    }
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Overlay is handled before the buildup switch, so it is added the same way in every
        /// buildup. An unrecognised buildup throws.
        /// </summary>
        public void AddLayers(AddLayersConfiguration configuration)
        {
            if (configuration.LayerType == LayerType.Overlay)
            {
                AddOverlayLayers(configuration);
                return;
            }
            switch (configuration.Buildup)
            {
                case BuildupType.Custom:
                    AddCustom(configuration);
                    break;
                case BuildupType.LayerPairs:
                case BuildupType.InternalLayerPairs:
                case BuildupType.BuildUp:
                    AddLayerPairs(configuration);
                    break;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Creates only the surface layers that are missing from the selected substack and runs
        /// them as one composite command. If nothing is missing, no command is run.
        /// </summary>
        private void AddOverlayLayers(AddLayersConfiguration configuration)
        {
            var substack = configuration.UI.SelectedStack;
            // Count of layers before any insertion. The bottom-side indices add commands.Count to
            // it because each layer queued earlier in the list shifts later positions down by one.
            int uiIndex = configuration.UI.MasterStack.EditableLayers.Count;

            MasterLayerStack masterStack = configuration.MasterStack;

            List<ICommand> commands = new List<ICommand>();
            if (substack.EnabledLayers.FirstOrDefault(x => x.LayerType == LayerType.Overlay && ((OverlayLayer)x).Orientation == LayerOrientation.Top) == null)
            {
                Layer layer = CreateLayer(configuration.MasterStack, LayerType.Overlay, LayerOrientation.Top);
                // The top overlay goes to index 0. The top solder mask then uses commands.Count,
                // which is 1 when an overlay was queued just before it, so the mask lands below
                // the overlay.
                commands.Add(MakeAddLayerCommand(configuration.MasterStack, layer, 0, configuration.UI));
            }

            if (substack.EnabledLayers.FirstOrDefault(x => x.LayerType == LayerType.SolderMask && ((SolderMaskLayer)x).Orientation == LayerOrientation.Top) == null)
            {
                Layer layer = CreateLayer(configuration.MasterStack, LayerType.SolderMask, LayerOrientation.Top);
                commands.Add(MakeAddLayerCommand(configuration.MasterStack, layer, commands.Count, configuration.UI));
            }

            if (substack.EnabledLayers.FirstOrDefault(x => x.LayerType == LayerType.SolderMask && ((SolderMaskLayer)x).Orientation == LayerOrientation.Bottom) == null)
            {
                Layer layer = CreateLayer(configuration.MasterStack, LayerType.SolderMask, LayerOrientation.Bottom);
                // Worked example with 10 layers and nothing present: the top overlay goes to 0,
                // the top mask to 1, the bottom mask to 10 + 2 = 12 and the bottom overlay to 10 +
                // 3 = 13, so the bottom mask sits directly above the bottom overlay.
                commands.Add(MakeAddLayerCommand(configuration.MasterStack, layer, uiIndex + commands.Count, configuration.UI));
            }

            if (substack.EnabledLayers.FirstOrDefault(x => x.LayerType == LayerType.Overlay && ((OverlayLayer)x).Orientation == LayerOrientation.Bottom) == null)
            {
                Layer layer = CreateLayer(configuration.MasterStack, LayerType.Overlay, LayerOrientation.Bottom);
                commands.Add(MakeAddLayerCommand(configuration.MasterStack, layer, uiIndex + commands.Count, configuration.UI));
            }

            if (commands.Count > 0)
            {
                commandsService.Execute(new CompositeCommand() { MasterStack = masterStack, Commands = commands.ToArray() });
            }
        }

        /// <summary>
        /// Builds a layer with fixed default properties, given in millimetres and converted to
        /// internal coordinates. It then asks the appearance service for a name within masterStack.
        /// Orientation is used only by overlay and solder-mask layers.
        /// </summary>
        private Layer CreateLayer(MasterLayerStack masterStack, LayerType layerType, LayerOrientation orientation)
        {
            Layer layer;
            switch (layerType)
            {
                case LayerType.Dielectric:
                    layer = new DielectricLayer
                    {
                        DielectricConstant = 4.2,
                        Thickness = QuantitiesUtility.MmsToCoord(0.254),
                    };
                    break;
                case LayerType.InternalPlane:
                    layer = new InternalPlaneLayer
                    {
                        PullbackDistance = QuantitiesUtility.MmsToCoord(0.508),
                        CopperThickness = QuantitiesUtility.MmsToCoord(0.036)
                    };
                    break;
                case LayerType.Overlay:
                    layer = new OverlayLayer
                    {
                        Orientation = orientation
                    };
                    break;
                case LayerType.Signal:
                    layer = new SignalLayer
                    {
                        CopperThickness = QuantitiesUtility.MmsToCoord(0.036)
                    };
                    break;
                case LayerType.SolderMask:
                    layer = new SolderMaskLayer
                    {
                        Orientation = orientation,
                        Thickness = QuantitiesUtility.MmsToCoord(0.01016),
                        DielectricConstant = 3.5,
                        DielectricType = DielectricType.SurfaceMaterial,
                        Material = "Solder Resist"
                    };
                    break;
                // Types without a case here throw, PasteMask among them.
                default:
                    throw new Exception();
            }

            layer.Name = this.stackupAppearanceService.GetNewLayerName(masterStack, layer);
            return layer;
        }

        /// <summary>
        /// Inserts a single layer of the configured type, choosing its position from the current
        /// selection and its orientation from where that position falls relative to the top and
        /// bottom signal layers.
        /// </summary>
        private void AddCustom(AddLayersConfiguration configuration)
        {
            Layer selectedLayer = configuration.UI.SelectedLayer;
            LayerSubstack stack = configuration.UI.SelectedStack;
            MasterLayerStack masterStack = configuration.MasterStack;

            SignalLayer topLayer = masterStack.TopSignalLayer;
            int topLayerIndex = masterStack.EditableLayers.IndexOf(topLayer);
            SignalLayer bottomLayer = masterStack.BottomSignalLayer;
            int bottomLayerIndex = masterStack.EditableLayers.IndexOf(bottomLayer);

            var index = masterStack.EditableLayers.IndexOf(selectedLayer);

            LayerOrientation orientation = LayerOrientation.None;
            if (configuration.LayerType != LayerType.Overlay &&
                configuration.LayerType != LayerType.PasteMask &&
                configuration.LayerType != LayerType.SolderMask)
            {
                // Layers other than surface layers must go between the outer signal layers. With
                // no usable selection, or a selection at or above the top signal, the layer goes
                // directly below the top signal (EditableIndex = top + 1).
                if (selectedLayer == null || index == -1 || index <= topLayerIndex)
                {
                    index = topLayerIndex;
                }
                else if (bottomLayerIndex != -1 && index >= bottomLayerIndex)
                {
                    // A selection at or below the bottom signal places the new layer at
                    // bottomLayerIndex, directly above the bottom signal. Example: with the bottom
                    // signal at 8 and layer 8 selected, index becomes 7 and the layer is inserted
                    // at 8.
                    index = bottomLayerIndex - 1;
                }
            }
            else
            {
                // Surface layers go on the outside, on whichever half holds the selection.
                // Example: with 10 layers, middleIndex is 5, so a selection at 5 or above (smaller
                // index) goes to the top. No selection counts as index 0, and a selection not
                // found gives -1; both go to the top.
                int middleIndex = configuration.MasterStack.EditableLayers.Count / 2;
                int selectedIndex = selectedLayer == null ? 0 : configuration.MasterStack.EditableLayers.IndexOf(selectedLayer);

                if (selectedIndex <= middleIndex)
                {
                    orientation = LayerOrientation.Top;
                    // -1 becomes EditableIndex 0 after the + 1 below.
                    index = -1;
                }
                else
                {
                    orientation = LayerOrientation.Bottom;
                    // This makes EditableIndex equal to the editable layer count, which appends at
                    // the bottom.
                    index = masterStack.EditableLayers.Count - 1;
                }
            }

            // An index above the top signal forces Top, and one below the bottom signal forces
            // Bottom. An inner index leaves the orientation unchanged. A bottom surface layer
            // whose index equals bottomLayerIndex keeps the Bottom orientation set earlier.
            if (index < topLayerIndex)
            {
                orientation = LayerOrientation.Top;
            }
            else if (index > bottomLayerIndex)
            {
                orientation = LayerOrientation.Bottom;
            }

            var layer = CreateLayer(configuration.MasterStack, configuration.LayerType, orientation);

            IEditorUI ui = configuration.UI;
            ICommand addLayerCommand;
            // An empty substack ignores the computed index and inserts right after the first
            // Signal layer found in masterStack.Layers, taking its position in EditableLayers.
            if (stack.EnabledLayers.Length == 0)
            {
                if(layer.Name == null)
                {
                    layer.Name = layer.GetType().Name;
                }
                Layer signalLayer = masterStack.Layers.FirstOrDefault(x => x.LayerType == LayerType.Signal);
                addLayerCommand = new AddOrRemoveLayerCommand()
                {
                    EditableIndex = masterStack.EditableLayers.IndexOf(signalLayer) + 1,
                    MasterStack = masterStack,
                    Add = true,
                    Layer = layer,
                    UI = ui,
                };
            }
            else
            {
                addLayerCommand = new AddOrRemoveLayerCommand()
                {
                    EditableIndex = index + 1,
                    MasterStack = masterStack,
                    Add = true,
                    Layer = layer,
                    UI = ui,
                };
            }

            commandsService.Execute(addLayerCommand);
        }

        /// <summary>
        /// Inserts a pair made of a layer of the configured type and a new dielectric just below
        /// the selection. It queues the dielectric retyping for the resulting order and selects the
        /// new conductor, all as one composite command.
        /// </summary>
        private void AddLayerPairs(AddLayersConfiguration configuration)
        {
            Layer selectedLayer = configuration.UI.SelectedLayer;
            MasterLayerStack masterStack = configuration.MasterStack;

            SignalLayer topLayer = masterStack.TopSignalLayer;
            SignalLayer bottomLayer = masterStack.BottomSignalLayer;
            int index = masterStack.EditableLayers.IndexOf(selectedLayer),
                topLayerIndex = masterStack.EditableLayers.IndexOf(topLayer),
                bottomLayerIndex = masterStack.EditableLayers.IndexOf(bottomLayer);

            // A selection outside the strictly inner region, or no selection, falls back to the
            // layer directly below the top signal. That layer becomes selectedLayer so the type
            // check below uses it.
            if (selectedLayer == null || index == -1 || index <= topLayerIndex || index >= bottomLayerIndex)
            {
                index = topLayerIndex + 1;
                selectedLayer = masterStack.EditableLayers[index];
            }

            List<ICommand> commands = new List<ICommand>();

            // Both layers are created and named before either is inserted.
            var newTopLayer = CreateLayer(configuration.MasterStack, configuration.LayerType, LayerOrientation.None);
            var newBottomLayer = CreateLayer(configuration.MasterStack, LayerType.Dielectric, LayerOrientation.None);

            // The pair always takes the two positions directly after index.
            int topIndex = index + 1, bottomIndex = topIndex + 1;

            Layer signalLayer;
            Layer dielectricLayer;
            // This keeps the stack alternating. Below a selected dielectric, the configured-type
            // layer comes first and then the dielectric. Below anything else, the dielectric comes
            // first. In the else branch, signalLayer actually holds the dielectric and
            // dielectricLayer holds the configured-type layer.
            if (selectedLayer.LayerType == LayerType.Dielectric)
            {
                signalLayer = newTopLayer;
                dielectricLayer = newBottomLayer;
            }
            else
            {
                signalLayer = newBottomLayer;
                dielectricLayer = newTopLayer;
            }

            commands.Add(MakeAddLayerCommand(configuration.MasterStack, signalLayer, topIndex, configuration.UI));
            commands.Add(MakeAddLayerCommand(configuration.MasterStack, dielectricLayer, bottomIndex, configuration.UI));

            // Copy with both inserts applied, so the retyping is worked out on the order the stack
            // will have once the add commands run.
            var newLayers = new List<Layer>(masterStack.EditableLayers);
            newLayers.Insert(topIndex, signalLayer);
            newLayers.Insert(bottomIndex, dielectricLayer);
            commands.AddRange(GetRebuildLayersCommands(new RebuildLayersConfiguration()
            {
                Buildup = configuration.Buildup,
                MasterStack = configuration.MasterStack,
                UI = configuration.UI
            }, newLayers.ToArray()));

            // Picks whichever of the two new layers is an ElectricalLayer, checking signalLayer
            // first.
            Layer selectedCommandLayer = (signalLayer as ElectricalLayer) != null ? signalLayer : dielectricLayer;
            commands.Add(new SetLayerSelectionCommand()
            {
                SelectedLayers = new Layer[] { selectedCommandLayer },
                UI = configuration.UI,
            });

            CompositeCommand fullCommand = new CompositeCommand()
            {
                Commands = commands.ToArray(),
            };
            commandsService.Execute(fullCommand);
        }

        /// <summary>
        /// A delete is refused with no selected substack, with no layers, or when any layer is a
        /// signal layer with an orientation other than None. Custom buildup allows everything else.
        /// </summary>
        public bool CanDeleteLayers(DeleteLayersConfiguration configuration)
        {
            if (configuration.UI.SelectedStack == null)
            {
                return false;
            }

            if (configuration.Layers == null ||
                configuration.Layers.Length == 0)
            {
                return false;
            }

            if (configuration.Layers.Any(x =>
                    x.LayerType == LayerType.Signal &&
                    ((SignalLayer)x).Orientation != LayerOrientation.None))
            {
                return false;
            }

            if (configuration.Buildup == BuildupType.Custom)
            {
                return true;
            }

            MasterLayerStack masterStack = configuration.MasterStack;
            SignalLayer topLayer = masterStack.TopSignalLayer;
            SignalLayer bottomLayer = masterStack.BottomSignalLayer;
            var topIndex = masterStack.EditableLayers.IndexOf(topLayer);
            var bottomIndex = masterStack.EditableLayers.IndexOf(bottomLayer);

            // In paired buildups the outer signal layers cannot be deleted. No inner layer can be
            // deleted while the two outer signals are at most 2 apart. Example: top at 1 and
            // bottom at 3 leaves a single inner layer, which is then kept.
            foreach (Layer layer in configuration.Layers)
            {
                int index = masterStack.EditableLayers.IndexOf(layer);

                if (index >= topIndex && index <= bottomIndex)
                {
                    if (bottomIndex - topIndex <= 2 || index == bottomIndex || index == topIndex)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Checks whether the selected block of layers can shift one step up or down without
        /// crossing an outer signal layer. It reads the master stack from layers[0], so layers must
        /// not be empty.
        /// </summary>
        public bool CanMoveLayers(IEditorUI ui, BuildupType buildup, Layer[] layers, bool up)
        {
            if (ui.SelectedStack == null)
            {
                return false;
            }
            MasterLayerStack masterStack = layers[0].MasterStack;

            SortedDictionary<int, Layer> dic = new SortedDictionary<int, Layer>();

            foreach (Layer layer in layers)
            {
                int index = masterStack.EditableLayers.IndexOf(layer);
                if (index == -1)
                {
                    return false;
                }
                // Keying by index sorts the block. A layer listed twice makes SortedDictionary.Add
                // throw.
                dic.Add(index, layer);
            }

            int firstIndex = dic.First().Key;
            int lastIndex = dic.Last().Key;

            if (up)
            {
                if (firstIndex == 0)
                {
                    return false;
                }
            }
            else
            {
                if (lastIndex == masterStack.EditableLayers.Count - 1)
                {
                    return false;
                }
            }

            LayerSubstack stack = ui.SelectedStack;
            SignalLayer topLayer = masterStack.TopSignalLayer;
            SignalLayer bottomLayer = masterStack.BottomSignalLayer;
            int topLayerIndex = masterStack.EditableLayers.IndexOf(topLayer);
            int bottomLayerIndex = masterStack.EditableLayers.IndexOf(bottomLayer);

            // Only a two-layer selection in a paired buildup needs an extra layer of room below
            // the top signal when moving up.
            int minSpacing = (buildup == BuildupType.Custom || layers.Length != 2) ? 0 : 1;

            if (up)
            {
                // A block that holds the bottom signal cannot move up. A block lying under the
                // bottom signal may move up only while at least one layer separates it from that
                // signal. A block that reaches past the bottom signal from inside the region is
                // refused.
                if (lastIndex == bottomLayerIndex)
                {
                    return false;
                }
                if (lastIndex > bottomLayerIndex)
                {
                    return firstIndex > bottomLayerIndex + 1;
                }
                if (firstIndex < topLayerIndex)
                {
                    return true;
                }
                // An inner block cannot move up into or past the top signal. Example: top at 2
                // lets a single layer at 4 move up (4 > 3) but not one at 3, and lets a pair at 5
                // move up (5 > 4) but not a pair at 4.
                return firstIndex > topLayerIndex + 1 + minSpacing;
            }
            else
            {
                // A block that starts above the top signal may move down only when it ends at
                // least two positions above it, that is when lastIndex < top - 1.
                if (firstIndex < topLayerIndex)
                {
                    return lastIndex < topLayerIndex - 1;
                }
                if (lastIndex > bottomLayerIndex)
                {
                    return true;
                }
                if (firstIndex == topLayerIndex)
                {
                    return false;
                }
                // An inner block may move down only if it stays above the bottom signal. Example:
                // bottom at 9 allows a block ending at 7 but not one ending at 8. A block starting
                // at the top signal is refused.
                return lastIndex < bottomLayerIndex - 1;
            }
        }

        /// <summary>
        /// Returns the layer together with its pair partner when a paired buildup treats the two as
        /// a unit. Otherwise it returns only the layer. The outer signals here come from the
        /// selected substack, while positions come from the master stack.
        /// </summary>
        public Layer[] GetLayerPair(IEditorUI ui, BuildupType buildup, Layer layer)
        {
            if (buildup == BuildupType.Custom)
            {
                return new Layer[] { layer };
            }

            LayerSubstack stack = ui.SelectedStack;
            SignalLayer topLayer = stack.TopSignalLayer;
            SignalLayer bottomLayer = stack.BottomSignalLayer;
            var masterStack = stack.MasterStack;

            int index = masterStack.EditableLayers.IndexOf(layer);
            int topLayerIndex = masterStack.EditableLayers.IndexOf(topLayer);
            int bottomLayerIndex = masterStack.EditableLayers.IndexOf(bottomLayer);

            if (index < topLayerIndex || index > bottomLayerIndex)
            {
                return new Layer[] { layer };
            }

            // The bottom signal is paired with the layer directly above it, and no type check is
            // made.
            if (index == bottomLayerIndex)
            {
                return new Layer[] { masterStack.EditableLayers[index - 1], layer };
            }

            Layer partner;
            // Pairs are counted from the top signal: (top, top+1), (top+2, top+3) and so on.
            // Example: with top at 1, index 3 pairs with 4 and index 4 pairs with 3. When index is
            // 0, the next layer is taken, so position -1 is never read.
            if (index == 0 || ((index - topLayerIndex) % 2 == 0))
            {
                partner = masterStack.EditableLayers[index + 1];
            }
            else
            {
                partner = masterStack.EditableLayers[index - 1];
            }

            // Only a conductor (Signal or InternalPlane) next to a dielectric counts as a pair.
            // Any other combination returns the layer alone.
            if (((layer.LayerType == LayerType.Signal || layer.LayerType == LayerType.InternalPlane) && partner.LayerType == LayerType.Dielectric) ||
                (layer.LayerType == LayerType.Dielectric && (partner.LayerType == LayerType.Signal || partner.LayerType == LayerType.InternalPlane)))
            {
                return new Layer[] { layer, partner };
            }

            return new Layer[] { layer };
        }

        /// <summary>
        /// Removes the given layers from top to bottom and puts the dielectric retyping for the
        /// remaining layers ahead of the removals in the returned array.
        /// </summary>
        private ICommand[] GetDeleteLayerPairsCommands(DeleteLayersConfiguration configuration)
        {
            List<ICommand> commands = new List<ICommand>();

            MasterLayerStack masterStack = configuration.MasterStack;

            SortedDictionary<int, Layer> layerIndices = new SortedDictionary<int, Layer>();

            foreach (Layer layer in configuration.Layers)
            {
                int index = masterStack.EditableLayers.IndexOf(layer);
                layerIndices.Add(index, layer);
            }

            List<Layer> newLayers = new List<Layer>(masterStack.EditableLayers);
            int i = 0;
            foreach (Layer layer in layerIndices.Values)
            {
                // Each earlier removal moves later layers up by one, so the original index is
                // reduced by the number of layers already removed. Example: deleting 3 and 4 gives
                // two removals at index 3.
                int index = masterStack.EditableLayers.IndexOf(layer) - i;
                var command = new AddOrRemoveLayerCommand()
                {
                    EditableIndex = index,
                    MasterStack = masterStack,
                    Add = false,
                    Layer = layer,
                    UI = configuration.UI,
                };
                commands.Add(command);
                newLayers.Remove(layer);
                ++i;
            }
            var rebuild = GetRebuildLayersCommands(new RebuildLayersConfiguration()
            {
                Buildup = configuration.Buildup,
                MasterStack = configuration.MasterStack,
                UI = configuration.UI
            }, newLayers.ToArray());
            // Inserting each command at position 0 puts all rebuild commands before the removals,
            // in reverse of the order they were produced.
            foreach (var rebuildCommand in rebuild)
            {
                commands.Insert(0, rebuildCommand);
            }
            return commands.ToArray();
        }

        /// <summary>
        /// A layer with no name gets its type name, for example SignalLayer.
        /// </summary>
        private AddOrRemoveLayerCommand MakeAddLayerCommand(MasterLayerStack masterStack, Layer layer, int editableIndex, IEditorUI ui)
        {
            if (layer.Name == null)
            {
                layer.Name = layer.GetType().Name;
            }
            return new AddOrRemoveLayerCommand()
            {
                EditableIndex = editableIndex,
                MasterStack = masterStack,
                Add = true,
                Layer = layer,
                UI = ui,
            };
        }

        private AddOrRemoveLayerCommand MakeRemoveLayerCommand(MasterLayerStack masterStack, Layer layer, int editableIndex, IEditorUI ui)
        {
            return new AddOrRemoveLayerCommand()
            {
                EditableIndex = editableIndex,
                MasterStack = masterStack,
                Add = false,
                Layer = layer,
                UI = ui,
            };
        }

        /// <summary>
        /// A null layers list makes the rebuild read the stack's current EditableLayers.
        /// </summary>
        public ICommand[] GetRebuildLayersCommands(RebuildLayersConfiguration configuration)
        {
            return GetRebuildLayersCommands(configuration, null);
        }

        /// <summary>
        /// Custom buildup gets no retyping. An unrecognised buildup throws.
        /// </summary>
        private ICommand[] GetRebuildLayersCommands(RebuildLayersConfiguration configuration, Layer[] layers)
        {
            switch (configuration.Buildup)
            {
                case BuildupType.LayerPairs:
                case BuildupType.InternalLayerPairs:
                    return GetRebuildToLayerPairsCommands(configuration, layers);
                case BuildupType.BuildUp:
                    return GetRebuildToBuildUpCommands(configuration, layers);
                case BuildupType.Custom:
                    return new ICommand[0];
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Scans the layers top to bottom. It skips everything up to and including the first Signal
        /// layer, then assigns every later dielectric an alternating type.
        /// </summary>
        private ICommand[] GetRebuildToLayerPairsCommands(RebuildLayersConfiguration configuration, Layer[] layers = null)
        {
            List<ICommand> commands = new List<ICommand>();
            if (layers == null)
            {
                layers = configuration.MasterStack.EditableLayers.ToArray();
            }
            bool foundSignalLayer = false;
            int dielectricCount = 0;
            foreach (Layer layer in layers)
            {
                if (!foundSignalLayer)
                {
                    if (layer.LayerType == LayerType.Signal)
                    {
                        foundSignalLayer = true;
                    }
                }
                else if (layer.LayerType == LayerType.Dielectric)
                {
                    DielectricType type;
                    // LayerPairs starts with Prepreg and InternalLayerPairs starts with Core.
                    // Example for sig, D, sig, D, sig, D, sig under LayerPairs: Prepreg, Core,
                    // Prepreg. A command is issued even when a layer already has that type.
                    if (configuration.Buildup == BuildupType.LayerPairs)
                    {
                        type = (dielectricCount % 2 == 0) ? DielectricType.Prepreg : DielectricType.Core;
                    }
                    else
                    {
                        type = (dielectricCount % 2 == 0) ? DielectricType.Core : DielectricType.Prepreg;
                    }

                    commands.Add(new ChangeLayerPropertyCommand()
                    {
                        Layer = layer,
                        PropertyName = "DielectricType",
                        PropertyValue = type,
                    });
                    ++dielectricCount;
                }
            }

            return commands.ToArray(); ;
        }

        /// <summary>
        /// Runs the layer-pairs retyping on the current layers as one composite command.
        /// </summary>
        private void RebuildToLayerPairs(RebuildLayersConfiguration configuration)
        {
            ICommand[] commands = GetRebuildToLayerPairsCommands(configuration, null);

            CompositeCommand command = new CompositeCommand()
            {
                Commands = commands
            };

            commandsService.Execute(command);
        }

        /// <summary>
        /// Scans the layers bottom to top, skipping everything up to and including the lowest
        /// Signal layer. The first dielectric above that layer becomes Prepreg and every dielectric
        /// above it becomes Core. Example for sig, D1, sig, D2, sig, D3, sig: D3 becomes Prepreg
        /// and D2 and D1 become Core. Commands come out in bottom-to-top order.
        /// </summary>
        public ICommand[] GetRebuildToBuildUpCommands(RebuildLayersConfiguration configuration, Layer[] layers)
        {
            if (layers == null)
            {
                layers = configuration.MasterStack.EditableLayers.ToArray();
            }
            List<ICommand> commands = new List<ICommand>();
            bool foundSignalLayer = false;
            int dielectricCount = 0;
            for (int i = layers.Length - 1; i >= 0; --i)
            {
                Layer layer = layers[i];
                if (!foundSignalLayer)
                {
                    if (layer.LayerType == LayerType.Signal)
                    {
                        foundSignalLayer = true;
                    }
                }
                else if (layer.LayerType == LayerType.Dielectric)
                {
                    DielectricType type = (dielectricCount == 0) ? DielectricType.Prepreg : DielectricType.Core;

                    commands.Add(new ChangeLayerPropertyCommand()
                    {
                        Layer = layer,
                        PropertyName = "DielectricType",
                        PropertyValue = type,
                    });
                    ++dielectricCount;
                }
            }

            return commands.ToArray();
        }

        /// <summary>
        /// Builds one removal per layer, each at that layer's current index. If any layer is an
        /// outer signal, an empty array is returned instead of a partial list.
        /// </summary>
        private ICommand[] GetDeleteCustomLayersCommands(DeleteLayersConfiguration configuration)
        {
            List<ICommand> commands = new List<ICommand>();
            foreach (Layer layer in configuration.Layers)
            {
                if (layer.LayerType == LayerType.Signal && ((SignalLayer)layer).Orientation != LayerOrientation.None)
                {
                    return new ICommand[0];
                }
                var masterStack = configuration.MasterStack;
                int index = masterStack.EditableLayers.IndexOf(layer);
                // Inserting at the front reverses the order of the input. When the layers are
                // listed top to bottom, removals then run from the highest index down, so an index
                // already computed is not shifted by an earlier removal. Example: layers at 2 and
                // 5 are removed at 5 and then at 2.
                commands.Insert(0, MakeRemoveLayerCommand(masterStack, layer, index, configuration.UI));
            }
            return commands.ToArray();
        }

        /// <summary>
        /// Runs whatever GetDeleteLayersCommands returns as one composite command, even an empty
        /// one. It does not call CanDeleteLayers itself.
        /// </summary>
        public void DeleteLayers(DeleteLayersConfiguration configuration)
        {
            CompositeCommand command = new CompositeCommand()
            {
                Commands = GetDeleteLayersCommands(configuration)
            };

            commandsService.Execute(command);
        }

        /// <summary>
        /// Custom buildup removes only the listed layers. The three paired buildups also retype the
        /// remaining dielectrics. An unrecognised buildup throws.
        /// </summary>
        public ICommand[] GetDeleteLayersCommands(DeleteLayersConfiguration configuration)
        {
            switch (configuration.Buildup)
            {
                case BuildupType.Custom:
                    return GetDeleteCustomLayersCommands(configuration);
                case BuildupType.LayerPairs:
                case BuildupType.InternalLayerPairs:
                case BuildupType.BuildUp:
                    return GetDeleteLayerPairsCommands(configuration);
                default:
                    throw new Exception();
            }
        }
    }
}
