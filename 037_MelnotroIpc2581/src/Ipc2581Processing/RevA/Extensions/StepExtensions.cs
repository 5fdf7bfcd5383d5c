/*
 * Fills an IPC-2581 StepType from a Board model. AddBoard is the entry point and runs a fixed
 * sequence: datum, then profile and board-shape layer, then per-layer features, step repeats,
 * packages and components, via and pad padstacks, and finally drill-guide holes. The state they
 * share is the step itself. The SafeGet helpers lazily create its LayerFeatures, PadStacks and
 * StepRepeats lists and find or create one LayerFeature per layer name, so features from different
 * passes for the same layer build up in one entry as SetType items. Pin shapes are registered in
 * the dictionary standard through AddCachedShape, and pins point at them by the returned id.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Melnotro.Ipc2581.PcbProcessing.Objects;
    using Melnotro.Ipc2581.PcbProcessing.Objects.BoardComponent;
    using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
    using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;
    using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
    using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
    using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
    using Melnotro.Ipc2581.Utilities;

    public static class StepExtensions
    {
        /// <summary>
        /// The explicit cast requires the contour object to be a ContourType at runtime; otherwise
        /// it throws InvalidCastException.
        /// </summary>
        public static void SetBoardOutlinePolygon(this StepType step, IContour boardContour)
        {
            step.Profile = (ContourType)boardContour;
        }

        /// <summary>
        /// Adds a board-shape LayerFeature with one set whose single feature is the contour placed
        /// at (0,0). It always appends a new LayerFeature rather than looking one up. Calling it
        /// twice, or after an entry for boardShapeName exists, leaves two entries with the same
        /// LayerRef, and SafeGetLayerFeature then returns the first of them.
        /// </summary>
        public static void SetBoardShapeLayerPolygon(this StepType step, IContour boardContour, string boardShapeName)
        {
            var boardShapeLayer = new LayerFeatureType
            {
                LayerRef = boardShapeName
            };
            var set = new SetType();
            var feature = new FeaturesType
            {
                Location = new List<LocationType> { new LocationType { x = 0, y = 0 } },
                Feature = boardContour
            };

            set.SafeAddItem(feature);
            boardShapeLayer.SafeGetSets().Add(set);
            step.SafeGetLayerFeatures().Add(boardShapeLayer);
        }

        /// <summary>
        /// Builds one package per footprint and replaces any existing Packages array. Each package
        /// is named after its footprint, which is the same value SetComponents writes to
        /// packageRef, so the two must stay in step. Height is always marked as specified, and the
        /// package type is always OTHER.
        /// </summary>
        public static void SetPackages(this StepType step, IDictionaryStandard dictionaryStandard, Board board)
        {
            var packages = new List<PackageType>();
            var components = board.Footprints;

            foreach (var footprint in components)
            {
                var package = new PackageType
                {
                    name = footprint.Name,
                    height = footprint.Height,
                    heightSpecified = true,
                    type = packageTypeType.OTHER
                };

                // A footprint without an outline produces a package with no Outline element.
                // Otherwise the outline is converted to a polygon and given an empty line
                // description.
                if (footprint.Outline != null)
                {
                    package.Outline = new OutlineType
                    {
                        Polygon = (PolygonType)footprint.Outline,
                        LineDescGroupItemType = LineDescGroupChoiseType.LineDesc,
                        LineGroupDescItem = new LineDescType()
                    };
                }

                var pins = new List<PinType>();
                foreach (var componentPad in footprint.Pads)
                {
                    var pinBounding = componentPad.BoundingBox;
                    // A pin's geometry is its pad's bounding box, registered in the dictionary
                    // standard. The returned id is what the pin's StandardPrimitiveRef points at,
                    // so the shape is added before the pin is built.
                    var itemId = dictionaryStandard.AddCachedShape(pinBounding);
                    var pinLocation = componentPad.Location;

                    // Pin number and name both take the pad name. Pads that are not surface mount
                    // are written as THRU, and every pin is ELECTRICAL.
                    var pin = new PinType
                    {
                        number = componentPad.Name,
                        name = componentPad.Name,
                        type = componentPad.IsSurfaceMount ? cadPinType.SURFACE : cadPinType.THRU,
                        electricalType = pinElectricalType.ELECTRICAL,
                        Location = pinLocation,
                        Item = new StandardPrimitiveRefType { id = itemId }
                    };

                    pins.Add(pin);
                }

                package.Pin = pins.ToArray();
                packages.Add(package);
            }

            step.Packages = packages.ToArray();
        }

        /// <summary>
        /// Writes one component per input and replaces any existing Components array. Part and
        /// packageRef both carry the footprint name, which links each component to the package
        /// SetPackages built for that footprint.
        /// </summary>
        public static void SetComponents(this StepType step, IEnumerable<BoardComponent> inputComponents)
        {
            var components = new List<ComponentType>();

            foreach (var inputComponent in inputComponents)
            {
                var componentFootprint = inputComponent.Footprint;
                var location = inputComponent.Location;
                // Rotation is converted with the component's layer taken into account. Mirroring
                // follows the layer side, so a bottom-side component gets mirror set.
                var rotation = RotationUtilities.ExportObjectRotation(inputComponent.Rotation, inputComponent.Layer);
                var mirror = IsMirror(inputComponent);

                // The rotation attribute is emitted only when it is non-zero, and mirror only when
                // it is true. A top-side part at 0 degrees therefore gets an Xform with neither
                // attribute specified.
                var component = new ComponentType
                {
                    refDes = inputComponent.Designator,
                    part = componentFootprint.Name,
                    height = componentFootprint.Height,
                    heightSpecified = true,
                    standoff = componentFootprint.StandoffHeight,
                    standoffSpecified = true,
                    packageRef = componentFootprint.Name,
                    Location = location,
                    Xform = new XformType
                    {
                        rotation = rotation,
                        rotationSpecified = rotation != 0,
                        mirror = mirror,
                        mirrorSpecified = mirror
                    },
                    layerRef = inputComponent.Layer.Name,
                    mountType = mountType.OTHER
                };

                components.Add(component);
            }

            step.Components = components.ToArray();
        }

        /// <summary>
        /// True only when the component's layer side is Bottom; every other LayerSide value counts
        /// as not mirrored.
        /// </summary>
        public static bool IsMirror(BoardComponent inputComponent)
        {
            return inputComponent.Layer.LayerSide == BoardLayerSide.Bottom;
        }

        /// <summary>
        /// Returns the step's LayerFeatures list, first creating and storing an empty one when it
        /// is null, so items added to the result stay on the step. SafeGetPadStacks and
        /// SafeGetStepRepeats follow the same pattern.
        /// </summary>
        public static List<LayerFeatureType> SafeGetLayerFeatures(this StepType step)
        {
            var layerFeatures = step.LayerFeatures;

            if (layerFeatures == null)
            {
                layerFeatures = new List<LayerFeatureType>();
                step.LayerFeatures = layerFeatures;
            }
            return layerFeatures;
        }

        public static List<PadStackType> SafeGetPadStacks(this StepType step)
        {
            var padStacks = step.PadStacks;

            if (padStacks == null)
            {
                padStacks = new List<PadStackType>();
                step.PadStacks = padStacks;
            }
            return padStacks;
        }

        /// <summary>
        /// Finds the first LayerFeature whose LayerRef equals layerRef, using ordinal,
        /// case-sensitive string equality. If none matches, it appends a new one, so every pass
        /// that writes to the same layer name shares a single entry.
        /// </summary>
        public static LayerFeatureType SafeGetLayerFeature(this StepType step, string layerRef)
        {
            var layerFeatures = step.SafeGetLayerFeatures();
            var layerFeature = layerFeatures.FirstOrDefault(f => f.LayerRef == layerRef);

            if (layerFeature == null)
            {
                layerFeature = new LayerFeatureType { LayerRef = layerRef };
                layerFeatures.Add(layerFeature);
            }
            return layerFeature;
        }

        public static List<StepRepeatType> SafeGetStepRepeats(this StepType step)
        {
            var stepRepeats = step.StepRepeats;

            if (stepRepeats == null)
            {
                stepRepeats = new List<StepRepeatType>();
                step.StepRepeats = stepRepeats;
            }
            
            return stepRepeats;
        }

        /// <summary>
        /// Find-or-create for a step repeat keyed by StepRef, returning the first match; unlike
        /// AddStepRepeat, it never adds a second entry for a name that is already present.
        /// </summary>
        public static StepRepeatType SafeGetStepRepeat(this StepType step, string stepRefName)
        {
            var stepRepeats = step.SafeGetStepRepeats();
            var stepRepeat = stepRepeats.FirstOrDefault(i => i.StepRef == stepRefName);

            if (stepRepeat == null)
            {
                stepRepeat = new StepRepeatType { StepRef = stepRefName };
                stepRepeats.Add(stepRepeat);
            }
            return stepRepeat;
        }

        /// <summary>
        /// Always appends a new repeat filled in by StepRepeatExtensions.Parse, so two repeats of
        /// the same board become two entries.
        /// </summary>
        public static void AddStepRepeat(this StepType step, BoardRepeat repeat, bool isWiseSupport)
        {
            var stepRepeats = step.SafeGetStepRepeats();
            var stepRepeat = new StepRepeatType();

            stepRepeat.Parse(repeat, isWiseSupport);
            stepRepeats.Add(stepRepeat);
        }
        /// <summary>
        /// Order matters here. AddLayers runs before the pad, testpoint and drill-guide passes, so
        /// each viewed layer's LayerFeature already exists in viewed-layer order and later passes
        /// append sets to it. Vias are added to PadStacks before pads, so the padstack list begins
        /// with the Via_n entries.
        /// </summary>
        public static void AddBoard(this StepType step, Board board, DictionaryStandardType standard, string boardShapeName, bool isWiseSupport)
        {
            step.AddDatum(board);
            step.AddBoardOutlineAndBoardShapeLayer(board, boardShapeName);
            step.AddLayers(board);
            step.AddStepRepeats(board.BoardRepeaters, isWiseSupport);
            step.AddBoardComponents(standard, board);

            step.AddVias(standard, board);
            step.AddPads(standard, board);
            step.AddDrillGuideHoles(board);
        }

        /// <summary>
        /// Only routed layers carry tracks; any other layer type is skipped without touching the
        /// step.
        /// </summary>
        public static void SetBoardLayerTracks(this StepType step, BoardLayer layer)
        {
            var routedLayer = layer as BoardRoutedLayer;
            if (routedLayer != null)
            {
                var layerFeature = step.SafeGetLayerFeature(layer.Name);
                layerFeature.AddLayerRoutes(routedLayer);
            }
        }

        public static void SetBoardLayersPolygons(this StepType step, BoardLayer layer)
        {
            var polygons = layer.Polygons;

            // Returns before the LayerFeature lookup, so a direct call on a layer with no polygons
            // does not create an empty entry. The polyline and fill methods below do the same.
            if (!polygons.Any())
            {
                return;
            }

            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            layerFeature.AddLayerPolygons(layer);
        }

        public static void SetBoardLayersPolylines(this StepType step, BoardLayer layer)
        {
            var polylines = layer.Polylines;

            if (!polylines.Any())
            {
                return;
            }

            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            layerFeature.AddLayerPolylines(layer);
        }

        public static void SetBoardLayersFills(this StepType step, BoardLayer layer, Board board)
        {
            var fills = layer.Fills;

            if (!fills.Any())
            {
                return;
            }

            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            layerFeature.AddLayerFills(layer, board);
        }

        private static void AddLayers(this StepType step, Board board)
        {
            foreach (var layer in board.ViewedLayers())
            {
                // The lookup is made only for its side effect: every viewed layer gets a
                // LayerFeature even if it has no tracks, polygons, polylines or fills.
                step.SafeGetLayerFeature(layer.Name);
                step.SetBoardLayerTracks(layer);
                step.SetBoardLayersPolygons(layer);
                step.SetBoardLayersPolylines(layer);
                step.SetBoardLayersFills(layer, board);
            }
        }

        private static void AddStepRepeats(this StepType step, IEnumerable<BoardRepeat> repeats, bool isWiseSupport)
        {
            foreach (var repeat in repeats)
            {
                step.AddStepRepeat(repeat, isWiseSupport);
            }
        }

        /// <summary>
        /// Packages are written before components. Both come from the same board and are joined by
        /// footprint name.
        /// </summary>
        private static void AddBoardComponents(this StepType step, DictionaryStandardType standard, Board board)
        {
            step.SetPackages(standard, board);
            step.SetComponents(board.Components);
        }

        private static void AddDatum(this StepType step, Board board)
        {
            var originPoint = board.Origin;
            step.Datum = new LocationType { x = originPoint.X, y = originPoint.Y };
        }
        private static void AddBoardOutlineAndBoardShapeLayer(this StepType step, Board board, string boardShapeName)
        {
            // One parsed contour object serves both as the step profile and as the board-shape
            // layer feature.
            var boardOutline = ContourType.Parse(board.BoardOutlineRegion);
            step.SetBoardOutlinePolygon(boardOutline);
            step.SetBoardShapeLayerPolygon(boardOutline, boardShapeName);
        }
        private static void AddVias(this StepType step, IDictionaryStandard dictionaryStandard, Board board)
        {
            var vias = board.GetBoardPrimitives<BoardVia>();

            // Via padstacks are named from 1 in enumeration order: the first via is Via_1 and the
            // third is Via_3.
            var index = 1;
            foreach (var via in vias)
            {
                var viaName = "Via_" + (index++);
                var padstack = PadStackExtensions.Parse(via, viaName, dictionaryStandard);
                step.SafeGetPadStacks().Add(padstack);
            }
        }

        private static void AddPads(this StepType step, IDictionaryStandard dictionaryStandard, Board board)
        {
            var pads = board.Pads;

            // The list is fetched once before the loop. Because SafeGetPadStacks stores the list
            // on the step, additions made here land on step.PadStacks.
            var padstackList = step.SafeGetPadStacks();
            foreach (var pad in pads)
            {
                padstackList.Add(PadStackExtensions.Parse(pad, dictionaryStandard));

                // Only pads that are not surface mount and whose hole is not round get slot
                // outlines on layers. For example, a slotted through pad tented on top only gets
                // the slot on every board layer except top paste, bottom paste and top solder.
                if (!pad.IsSurfaceMount && (pad.HoleType != BoardPadHoleType.Round))
                {
                    var tempPad = pad;
                    var layers = board.Layers.Where(x =>
                    {
                        // Paste layers never get the slot, and solder layers get it only when the
                        // pad is not tented on that side.
                        if (x.Tv6Type == PCB.TV6_Layer.eV6_TopPaste || x.Tv6Type == PCB.TV6_Layer.eV6_BottomPaste)
                        {
                            return false;
                        }
                        if (tempPad.TentingTop && x.Tv6Type == PCB.TV6_Layer.eV6_TopSolder)
                        {
                            return false;
                        }
                        if (tempPad.TentingBottom && x.Tv6Type == PCB.TV6_Layer.eV6_BottomSolder)
                        {
                            return false;
                        }
                        return true;
                    });
                    foreach (var layer in layers)
                    {
                        step.AddPadSlotToLayer(layer, pad);
                    }
                }

                // A top testpoint needs a board layer of type TopLayer, since First throws
                // InvalidOperationException when there is none, and it needs a non-null Net. The
                // pad's shape on that layer becomes null if the pad has none there, and it is
                // passed to PadType.Parse as it is.
                if (pad.TestpointTop)
                {
                    step.AddTestpointPad(pad.ShapesOnLayers.FirstOrDefault(x => x.Layer.Tv6Type == PCB.TV6_Layer.eV6_TopLayer), 
                        board.Layers.First(x => x.Tv6Type == PCB.TV6_Layer.eV6_TopLayer), pad.Net.Name, dictionaryStandard);
                }

                if (pad.TestpointBottom)
                {
                    step.AddTestpointPad(pad.ShapesOnLayers.FirstOrDefault(x => x.Layer.Tv6Type == PCB.TV6_Layer.eV6_BottomLayer),
                        board.Layers.First(x => x.Tv6Type == PCB.TV6_Layer.eV6_BottomLayer), pad.Net.Name, dictionaryStandard);
                }
            }
        }

        /// <summary>
        /// Appends a new set holding one slot to the layer's feature on every call. The name is the
        /// designator, a dash, the pad name and " Hole", so pad 3 of U1 gives "U1-3 Hole" and a pad
        /// with no component gives "Free-3 Hole". The outline is the pad's hole geometry converted
        /// to Polygon, then PolyShape, then PolygonType.
        /// </summary>
        private static void AddPadSlotToLayer(this StepType step, IBoardLayer layer, BoardPad pad)
        {
            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            var set = new SetType();
            var pinName = (pad.Component == null ? "Free-" : (pad.Component.Designator + "-")) + pad.Name + " Hole";
            var slot = new SlotType
            {
                name = pinName,
                platingStatus = pad.IsPlated ? platingStatusType.PLATED : platingStatusType.NONPLATED,
                minusTol = pad.NegativeTolerance,
                plusTol = pad.PositiveTolerance,
                Items = new object[]
                {
                    new OutlineType
                    {
                        Polygon = (PolygonType)(PolyShape)(Polygon)pad.HoleGeometry,
                        LineDescGroupItemType = LineDescGroupChoiseType.LineDesc,
                        LineGroupDescItem = new LineDescType()
                    }
                }
            };
            set.SafeAddItem(slot);
            layerFeature.SafeGetSets().Add(set);
        }
        /// <summary>
        /// Round drill-guide holes become a HoleType at the pad location, with a name ending in "
        /// Hole Drill". The diameter is the absolute value of the hole's X size, so a HoleSize.X of
        /// -0.8 is written as 0.8.
        /// </summary>
        private static void AddPadDrillHoleToLayer(this StepType step, IBoardLayer layer, BoardPad pad)
        {
            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            var set = new SetType();
            var pinName = (pad.Component == null ? "Free-" : (pad.Component.Designator + "-")) + pad.Name + " Hole Drill";
            var hole = new HoleType
            {
                x = pad.Location.X,
                y = pad.Location.Y,
                plusTol = pad.PositiveTolerance,
                minusTol = pad.NegativeTolerance,
                name = pinName,
                platingStatus = pad.IsPlated ? platingStatusType.PLATED : platingStatusType.NONPLATED,
                diameter = System.Math.Abs((double)pad.HoleSize.X)
            };
            set.SafeAddItem(hole);
            layerFeature.SafeGetSets().Add(set);
        }

        /// <summary>
        /// Via drill holes are always written with VIA plating status and named "Via Hole Drill "
        /// followed by the caller's index.
        /// </summary>
        private static void AddViaDrillHoleToLayer(this StepType step, IBoardLayer layer, BoardVia via, int index)
        {
            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            var set = new SetType();
            var pinName = "Via Hole Drill " + index;
            var hole = new HoleType
            {
                x = via.Location.X,
                y = via.Location.Y,
                plusTol = via.PositiveTolerance,
                minusTol = via.NegativeTolerance,
                name = pinName,
                platingStatus = platingStatusType.VIA,
                diameter = System.Math.Abs((double)via.HoleDiameter)
            };
            set.SafeAddItem(hole);
            layerFeature.SafeGetSets().Add(set);
        }

        /// <summary>
        /// Wraps the parsed pad in its own set, flagged as a plated testpoint on the given net, and
        /// appends it to that layer's feature.
        /// </summary>
        private static void AddTestpointPad(this StepType step, BoardPadShapeOnLayer padShape, IBoardLayer layer, string netName, IDictionaryStandard dictionaryStandard)
        {
            var pad = PadType.Parse(padShape, dictionaryStandard);
            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            var set = new SetType()
            {
                TestPoint = true, TestPointSpecified = true,
                Plate = true, PlateSpecified = true,
                Net = netName
            };
            set.SafeAddItem(pad);
            layerFeature.SafeGetSets().Add(set);
        }

        /// <summary>
        /// Only layers of type DrillGuide that are also BoardDrillGuideLayer instances are
        /// processed. Round-hole pads become drill holes and every other hole type becomes a slot.
        /// Vias are numbered from 0 and the count restarts on each drill-guide layer, giving "Via
        /// Hole Drill 0", "Via Hole Drill 1", unlike the 1-based Via_n padstack names.
        /// </summary>
        private static void AddDrillGuideHoles(this StepType step, Board board)
        {
            foreach (var layer in (from x in board.Layers where x.Tv6Type == PCB.TV6_Layer.eV6_DrillGuide select x)
                .OfType<BoardDrillGuideLayer>())
            {
                foreach(var pad in layer.Pads)
                {
                    if(pad.HoleType == BoardPadHoleType.Round)
                    {
                        step.AddPadDrillHoleToLayer(layer, pad);
                    }
                    else
                    {
                        step.AddPadSlotToLayer(layer, pad);
                    }
                }

                var count = 0;
                foreach(var via in layer.Vias)
                {
                    step.AddViaDrillHoleToLayer(layer, via, count++);
                }
            }
        }
    }
}
