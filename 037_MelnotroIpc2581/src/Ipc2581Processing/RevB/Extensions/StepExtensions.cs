/*
 * Builds an IPC-2581 RevB StepType from a Board. CreateStep fills the datum, profile, layer
 * features, step repeats, packages and components, padstacks and drill-guide holes, in that order.
 * The step's lists are reached through the SafeGet helpers. Each helper creates its list on first
 * use and stores it on the step, so every later caller appends to the same list.
 * SafeGetLayerFeature finds or creates one LayerFeatureType per layer name, so tracks, fills,
 * testpoints and hole sets for one layer end up in one feature. Components and packages are
 * replaced as whole arrays, while padstacks and sets are appended.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardComponent;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
using Melnotro.Ipc2581.Utilities;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class StepExtensions
    {
        /// <summary>
        /// Only the name is copied, so the reference matches the step that CreateStep builds for
        /// the same board, since both take board.Name.
        /// </summary>
        public static StepRefType CreateStepRef(Board board)
        {
            return new StepRefType
            {
                Name = board.Name,
            };
        }

        /// <summary>
        /// Order matters: AddLayers creates a feature for every viewed BoardLayer before the
        /// testpoint and drill-guide sets are appended to those features. Via padstacks are added
        /// before pad padstacks, so the PadStacks list holds all vias first.
        /// </summary>
        public static StepType CreateStep(ParseArguments args, Board board)
        {
            StepType step = new StepType();
            step.Name = board.Name;

            AddDatum(step, board);
            AddBoardOutline(step, board);
            AddLayers(step, board);
            AddStepRepeats(step, board.BoardRepeaters, args.IsWiseSupport);
            AddBoardComponents(step, args, board);
            AddPadstackFromVias(step, args, board);
            AddPadstackFromPads(step, args, board);
            AddDrillGuideHoles(step, board);

            return step;
        }

        /// <summary>
        /// Builds one ComponentType per input and overwrites step.Components, so a second call
        /// replaces earlier components, and empty input leaves an empty array. Part and PackageRef
        /// both carry the footprint name, which ties each component to the package that SetPackages
        /// creates for that footprint.
        /// </summary>
        public static void SetComponents(this StepType step, IEnumerable<BoardComponent> inputComponents)
        {
            List<ComponentType> components = new List<ComponentType>();
            foreach (var inputComponent in inputComponents)
            {
                var cmpFootprint = inputComponent.Footprint;
                var location = inputComponent.Location;
                // Rotation is converted per layer, and Mirror is set only for components on the
                // bottom side.
                double rotation = RotationUtilities.ExportObjectRotation(inputComponent.Rotation, inputComponent.Layer);
                bool isMirror = IsMirror(inputComponent);

                ComponentType cmp = new ComponentType
                {
                    RefDes = inputComponent.Designator,
                    Part = cmpFootprint.Name,
                    Height = cmpFootprint.Height,
                    Standoff = cmpFootprint.StandoffHeight,
                    PackageRef = cmpFootprint.Name,
                    Location = location.Parse(),
                    Xform = new XformType
                    {
                        Rotation = rotation,
                        Mirror = isMirror
                    },
                    LayerRef = inputComponent.Layer.Name,
                    MountType = MountType.Other,
                };
                components.Add(cmp);
            }

            step.Components = components.ToArray();
        }

        /// <summary>
        /// A layer that is not a BoardRoutedLayer is ignored here, and no feature is created for
        /// it.
        /// </summary>
        public static void SetBoardLayerTracks(this StepType step, IBoardLayer layer)
        {
            if (layer is BoardRoutedLayer boardRoutedLayer)
            {
                LayerFeatureType layerFeature = step.SafeGetLayerFeature(layer.Name);
                layerFeature.AddLayerRoutes(boardRoutedLayer);
            }
        }

        public static void SetBoardLayersPolygons(this StepType step, BoardLayer layer)
        {
            var polygons = layer.Polygons;
            // An empty polygon list skips the lookup; within CreateStep the feature already exists
            // from AddLayers, so this check only avoids the add call. The polyline and fill
            // setters below follow the same pattern.
            if (!polygons.Any())
            {
                return;
            }
            LayerFeatureType layerFeature = step.SafeGetLayerFeature(layer.Name);
            layerFeature.AddLayerPolygons(layer);
        }

        public static void SetBoardLayersPolylines(this StepType step, BoardLayer layer)
        {
            var polylines = layer.Polylines;
            if (!polylines.Any())
            {
                return;
            }
            LayerFeatureType layerFeature = step.SafeGetLayerFeature(layer.Name);
            layerFeature.AddLayerPolylines(layer);
        }

        public static void SetBoardLayersFills(this StepType step, BoardLayer layer, Board board)
        {
            var fills = layer.Fills;
            if (!fills.Any())
            {
                return;
            }
            LayerFeatureType layerFeature = step.SafeGetLayerFeature(layer.Name);
            layerFeature.AddLayerFills(layer, board);
        }

        /// <summary>
        /// The new list is stored on the step before it is returned, so additions made by callers
        /// stay on the step.
        /// </summary>
        public static List<LayerFeatureType> SafeGetLayerFeatures(this StepType step)
        {
            List<LayerFeatureType> layerFeatures = step.LayerFeatures;
            if (layerFeatures == null)
            {
                layerFeatures = new List<LayerFeatureType>();
                step.LayerFeatures = layerFeatures;
            }

            return layerFeatures;
        }

        public static List<PadStackType> SafeGetPadStacks(this StepType step)
        {
            List<PadStackType> padStacks = step.PadStacks;
            if (padStacks == null)
            {
                padStacks = new List<PadStackType>();
                step.PadStacks = padStacks;
            }

            return padStacks;
        }

        /// <summary>
        /// Returns the first feature whose LayerRef equals the name (an ordinal, case-sensitive
        /// string comparison), or appends a new one, so repeated calls with one name share a single
        /// object.
        /// </summary>
        public static LayerFeatureType SafeGetLayerFeature(this StepType step, string layerRef)
        {
            List<LayerFeatureType> layerFeatures = step.SafeGetLayerFeatures();
            LayerFeatureType layerFeature = layerFeatures.FirstOrDefault(e => e.LayerRef == layerRef);
            if (layerFeature == null)
            {
                layerFeature = new LayerFeatureType
                {
                    LayerRef = layerRef
                };
                layerFeatures.Add(layerFeature);
            }

            return layerFeature;
        }

        public static List<StepRepeatType> SafeGetStepRepeats(this StepType step)
        {
            List<StepRepeatType> repeats = step.StepRepeats;
            if (repeats == null)
            {
                repeats = new List<StepRepeatType>();
                step.StepRepeats = repeats;
            }

            return repeats;
        }

        /// <summary>
        /// Find-or-create by StepRef, returning the first match. AddStepRepeat does not use it and
        /// always appends, so a board repeated twice gets two entries, and this method returns only
        /// the first of them.
        /// </summary>
        public static StepRepeatType SafeGetStepRepeat(this StepType step, string stepRefName)
        {
            List<StepRepeatType> repeats = step.SafeGetStepRepeats();
            StepRepeatType repeat = repeats.FirstOrDefault(i => i.StepRef == stepRefName);
            if (repeat == null)
            {
                repeat = new StepRepeatType
                {
                    StepRef = stepRefName
                };
                repeats.Add(repeat);
            }

            return repeat;
        }

        public static void AddStepRepeat(this StepType step, BoardRepeat repeat, bool isWiseSupport)
        {
            List<StepRepeatType> repeats = step.SafeGetStepRepeats();
            StepRepeatType stepRepeat = StepRepeatExtensions.Parse(repeat, isWiseSupport);
            repeats.Add(stepRepeat);
        }


        private static void AddBoardOutline(this StepType step, Board board)
        {
            // The board outline region becomes the step profile and replaces any earlier profile.
            ContourType contour = ContourExtensions.Parse(board.BoardOutlineRegion);
            step.Profile = contour;
        }

        private static void AddDatum(this StepType step, Board board)
        {
            // The board origin becomes the datum, with only X and Y copied.
            var location = board.Origin;
            step.Datum = new LocationType
            {
                X = location.X,
                Y = location.Y
            };
        }

        private static void AddStepRepeats(this StepType step, IEnumerable<BoardRepeat> repeats, bool isWiseSupport)
        {
            foreach (var repeat in repeats)
            {
                step.AddStepRepeat(repeat, isWiseSupport);
            }
        }

        /// <summary>
        /// Creates one package per footprint, named after that footprint. Each pin's shape is
        /// registered in the document's standard dictionary from the pad's bounding box, and the
        /// pin refers to it by the returned id, so args.IPC2581Type.Content.DictionaryStandard must
        /// be set before this runs.
        /// </summary>
        private static void SetPackages(this StepType step, ParseArguments args, Board board)
        {
            List<PackageType> packages = new List<PackageType>();
            var footprints = board.Footprints;
            var dictionaryStandard = args.IPC2581Type.Content.DictionaryStandard;
            foreach (var footprint in footprints)
            {
                var package = new PackageType
                {
                    Name = footprint.Name,
                    Height = footprint.Height,
                    Type = PackageTypeType.Other,
                };
                // Footprints without an outline get no Outline element.
                if (footprint.Outline != null)
                {
                    package.Outline = new OutlineType
                    {
                        Polygon = footprint.Outline.Parse(),
                        LineDescGroup = new LineDescType(),
                    };
                }

                List<PinType> pins = new List<PinType>();
                foreach (var padstack in footprint.Pads)
                {
                    var bbox = padstack.BoundingBox;
                    string shapeId = dictionaryStandard.AddStandardShape(args, bbox);
                    var location = padstack.Location;
                    // Number and Name both take the pad name, and any pad that is not surface
                    // mount is written as a through-hole pin.
                    var pin = new PinType
                    {
                        Number = padstack.Name,
                        Name = padstack.Name,
                        Type = padstack.IsSurfaceMount ? CadPinType.Surface : CadPinType.Thru,
                        ElectricalType = PinElectricalType.Electrical,
                        Location = location.Parse(),
                        StandardShape = new StandardPrimitiveRefType
                        {
                            Id = shapeId
                        }
                    };
                    pins.Add(pin);
                }

                package.Pins = pins.ToArray();
                packages.Add(package);
            }

            step.Packages = packages.ToArray();
        }

        private static bool IsMirror(BoardComponent inputComponent)
        {
            return inputComponent.Layer.LayerSide == BoardLayerSide.Bottom;
        }

        private static void AddLayers(this StepType step, Board board)
        {
            // Each exported layer gets its feature and colour reference first, so the feature
            // exists even when the layer has no tracks or shapes.
            foreach (var layer in board.ViewedLayers().OfType<BoardLayer>())
            {
                var layerName = layer.Name;
                var layerFeature = step.SafeGetLayerFeature(layerName);
                layerFeature.AddLayerColorRef(layer);

                step.SetBoardLayerTracks(layer);
                step.SetBoardLayersPolygons(layer);
                step.SetBoardLayersPolylines(layer);
                step.SetBoardLayersFills(layer, board);
            }
        }

        private static void AddBoardComponents(this StepType step, ParseArguments args, Board board)
        {
            // Packages are written before the components whose PackageRef names them.
            step.SetPackages(args, board);
            step.SetComponents(board.Components);
        }

        private static void AddPadstackFromVias(this StepType step, ParseArguments args, Board board)
        {
            var vias = board.GetBoardPrimitives<BoardVia>();
            // The counter starts at 1, so vias are named Via_1, Via_2 and so on, in the order
            // GetBoardPrimitives yields them.
            int i = 1;
            foreach (var via in vias)
            {
                string name = "Via_" + i++;
                PadStackType padStack = PadStackExtensions.Parse(args, via, name);
                step.SafeGetPadStacks().Add(padStack);
            }
        }

        private static void AddPadstackFromPads(this StepType step, ParseArguments args, Board board)
        {
            var pads = board.Pads;
            var padStacks = step.SafeGetPadStacks();
            foreach (var pad in pads)
            {
                var padStack = PadStackExtensions.Parse(args, pad);
                padStacks.Add(padStack);

                // 插件焊盘
                if (!pad.IsSurfaceMount && pad.HoleType != BoardPadHoleType.Round)
                {
                    BoardPad localCopyPad = pad;
                    // Through-hole pads with non-round holes get a slot cavity on every board
                    // layer except the two paste layers, and except the solder layer on a tented
                    // side. For example, a pad tented on top only skips top paste, bottom paste
                    // and top solder. The filter is lazy and is evaluated in the loop below.
                    var exportLayers = board.Layers.Where(x =>
                    {
                        if (x.Tv6Type == PCB.TV6_Layer.eV6_TopPaste || x.Tv6Type == PCB.TV6_Layer.eV6_BottomPaste) return false;
                        if (localCopyPad.TentingTop && x.Tv6Type == PCB.TV6_Layer.eV6_TopSolder) return false;
                        if (localCopyPad.TentingBottom && x.Tv6Type == PCB.TV6_Layer.eV6_BottomSolder) return false;
                        return true;
                    });
                    foreach (var layer in exportLayers)
                    {
                        step.AddSlotCavityToLayer(layer, pad);
                    }
                }

                // Add testpoint
                if (pad.TestpointTop)
                {
                    // Uses the first pad shape on the top layer, which is the default value when
                    // there is none. First throws if the board has no top-layer entry.
                    step.AddTestpointPad(args, pad.ShapesOnLayers.FirstOrDefault(x => x.Layer.Tv6Type == PCB.TV6_Layer.eV6_TopLayer),
                        board.Layers.First(x => x.Tv6Type == PCB.TV6_Layer.eV6_TopLayer),
                        pad.Net.Name);
                }

                if (pad.TestpointBottom)
                {
                    // The bottom-side counterpart; a pad flagged on both sides gets one testpoint
                    // set per side.
                    step.AddTestpointPad(args, pad.ShapesOnLayers.FirstOrDefault(x => x.Layer.Tv6Type == PCB.TV6_Layer.eV6_BottomLayer),
                        board.Layers.First(x => x.Tv6Type == PCB.TV6_Layer.eV6_BottomLayer),
                        pad.Net.Name);
                }
            }
        }

        /// <summary>
        /// Each call adds a new set holding one slot cavity, so a pad written to several layers
        /// produces one set per layer. For example, component R5 pad 2 gives "R5-2 Hole", and a pad
        /// without a component gives "Free-2 Hole".
        /// </summary>
        private static void AddSlotCavityToLayer(this StepType step, IBoardLayer layer, BoardPad pad)
        {
            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            var set = new SetType();
            string name = (pad.Component == null ? "Free-" : (pad.Component.Designator + "-"))
                + pad.Name + " Hole";
            var slotCavity = new SlotCavityType()
            {
                Name = name,
                PlatingStatus = pad.IsPlated ? PlatingStatusType.Plated : PlatingStatusType.Nonplated,
                Simple = new object[]
                {
                    new OutlineType()
                    {
                        // HoleGeometry must be a Polygon; otherwise the cast throws
                        // InvalidCastException.
                        Polygon = ((PcbProcessing.Objects.Shapes.Polygon)pad.HoleGeometry).Parse(),
                        LineDescGroup = new LineDescType(),
                    }
                },
            };
            set.SafeGetItems().Add(slotCavity);
            layerFeature.SafeGetSets().Add(set);
        }

        private static void AddPadDrillHoleToLayer(this StepType step, IBoardLayer layer, BoardPad pad)
        {
            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            var set = new SetType();
            string name = (pad.Component == null ? "Free-" : (pad.Component.Designator + "-"))
                + pad.Name + " Hole Drill";
            // The hole is centred on the pad. Diameter is the absolute value of HoleSize.X, so
            // -0.8 gives 0.8, and HoleSize.Y is not read.
            var hole = new HoleType()
            {
                X = pad.Location.X,
                Y = pad.Location.Y,
                Name = name,
                PlatingStatus = pad.IsPlated ? PlatingStatusType.Plated : PlatingStatusType.Nonplated,
                Diameter = System.Math.Abs((double)pad.HoleSize.X),
            };
            set.SafeGetItems().Add(hole);
            layerFeature.SafeGetSets().Add(set);
        }

        /// <summary>
        /// The caller's index starts at 0 on each drill-guide layer, which gives "Via Hole Drill 0"
        /// and so on, unlike the 1-based Via_ padstack names.
        /// </summary>
        private static void AddViaDrillHoleToLayer(this StepType step, IBoardLayer layer, BoardVia via, int index)
        {
            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            var set = new SetType();
            string name = "Via Hole Drill " + index;
            var hole = new HoleType()
            {
                X = via.Location.X,
                Y = via.Location.Y,
                Name = name,
                PlatingStatus = PlatingStatusType.Via,
                Diameter = System.Math.Abs((double)via.HoleDiameter),
            };
            set.SafeGetItems().Add(hole);
            layerFeature.SafeGetSets().Add(set);
        }

        /// <summary>
        /// Wraps the parsed pad in its own set, marked as a plated testpoint on the given net, and
        /// appends that set to the layer's feature.
        /// </summary>
        private static void AddTestpointPad(this StepType step, ParseArguments args, BoardPadShapeOnLayer padShape, IBoardLayer layer, string netName)
        {
            var pad = PadExtensions.Parse(args, padShape);
            var layerFeature = step.SafeGetLayerFeature(layer.Name);
            var set = new SetType
            {
                TestPoint = true,
                Plate = true,
                Net = netName,
            };
            set.SafeGetItems().Add(pad);
            layerFeature.SafeGetSets().Add(set);
        }

        private static void AddDrillGuideHoles(this StepType step, Board board)
        {
            // OfType drops any drill-guide-typed layer that is not a BoardDrillGuideLayer.
            var drillGuideLayers = board.Layers.Where(x => x.Tv6Type == PCB.TV6_Layer.eV6_DrillGuide)
                .OfType<BoardDrillGuideLayer>();
            foreach (var layer in drillGuideLayers)
            {
                foreach (var pad in layer.Pads)
                {
                    // Only round holes become drill holes; every other hole type goes to a slot
                    // cavity, which needs a Polygon hole geometry.
                    if (pad.HoleType == BoardPadHoleType.Round)
                    {
                        step.AddPadDrillHoleToLayer(layer, pad);
                    }
                    else
                    {
                        step.AddSlotCavityToLayer(layer, pad);
                    }
                }

                // 过孔
                int index = 0;
                // The index restarts for each drill-guide layer, so the same via names can appear
                // on different layers.
                foreach (var via in layer.Vias)
                {
                    step.AddViaDrillHoleToLayer(layer, via, index++);
                }
            }
        }
    }
}
