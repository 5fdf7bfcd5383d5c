/*
 * Extension methods over NX parts that read and write the add-in's collaboration data: named
 * parameters on parts and features, tagged child components that stand for the board and its
 * copper layers, and board features sorted into outline, holes, cutouts and areas. Several getters
 * also classify features when they first see them: an untyped hole, a subtracting extrude or a
 * sheet-body extrude can be given a type, a unique designator and a name, so reading the board can
 * change the part. Designator uniqueness rests on a case-insensitive set built from the features'
 * stored designators. The copper-layer methods share one filter, and the via layers are the
 * difference between the full list and the list that excludes via-prefixed names.
 */
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Utils;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Display;
using NXOpen.Features;
using NXOpen.GeometricUtilities;
using NXOpen.UF;
using NXOpenUI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using static Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.BoardExporter;
using static Melnotro.Designer.Mcad.NXAddIn.NXStorage.ComponentExtension;
using static Melnotro.Designer.Mcad.NXAddIn.NXStorage.FeatureExtension;
using static Melnotro.Designer.Mechatronic.Contracts.MathUtilities;
using Component = NXOpen.Assemblies.Component;
using Part = NXOpen.Part;

namespace Melnotro.Designer.Mcad.NXAddIn.NXStorage
{
    public static class PartExtension
    {
        #region Constants

        /// <summary>
        /// Attribute category that marks collaboration components; board and copper-layer lookups
        /// match child component attributes against this category.
        /// </summary>
        private const string CollaborationStorageNAME = "Melnotro_NX_ComponentAttribSet";
        /// <summary>
        /// Parameter set that holds every part- and feature-level value read or written through
        /// SetParameter, GetParameter and the project and variant helpers.
        /// </summary>
        private const string CollaborationParameterSetName = "Melnotro_NX_CollaborationAttribSet";
        private const string PartExt = ".prt";

        /// <summary>
        /// Scale factor returned for parts whose default data-entry unit is the millimetre.
        /// </summary>
        private const double MMFactor = 1.0;

        /// <summary>
        /// Scale factor for every other default unit: 1/25.4 ≈ 0.03937, so a value of 25.4
        /// multiplied by it gives 1.
        /// </summary>
        private const double InchFactor = 1.0 / 25.4;

        /// <summary>
        /// An untyped extrude whose NX feature tolerance equals this value, within
        /// ToleranceEpsilon, is recognised as a keepout area in GetAllBoardAreas.
        /// </summary>
        private const double ToleranceToRecognizeKeepout = 0.012;
        private const double ToleranceEpsilon = 1e-6;

        #endregion

        /// <summary>
        /// True when the part is itself displayed or is the prototype of a component anywhere below
        /// a displayed part.
        /// </summary>
        public static bool IsPartDisplayed(this Part part)
        {
            // The direct check covers the top-level displayed part; the fallback walks each
            // displayed part's whole component tree through GetAllChildren.
            var displayedParts = Session.GetSession().Parts.GetDisplayedParts();
            if (displayedParts.Contains(part))
            {
                return true;
            }
            return displayedParts.Any(x => ((Part)x).GetAllChildren().Contains(part));
        }

        public static double GetMetricSystemFactor(this BasePart part)
        {
            // Any unit other than the millimetre is treated as inch, so the result is only ever
            // MMFactor or InchFactor.
            return part.UnitCollection.GetDefaultDataEntryUnits() != UnitCollection.UnitDefaults.Millimeter ? InchFactor : MMFactor;
        }

        public static BoardUnitType GetMetricSystem(this Part part)
        {
            // Same unit test as GetMetricSystemFactor, giving Metric only for a millimetre default
            // and Inch for everything else.
            return part.UnitCollection.GetDefaultDataEntryUnits() != UnitCollection.UnitDefaults.Millimeter ? BoardUnitType.Inch : BoardUnitType.Metric;
        }

        /// <summary>
        /// Collects the distinct Part prototypes of every component below the root, however deep.
        /// </summary>
        public static IEnumerable<Part> GetAllChildren(this Part part)
        {
            // Keyed by Tag, so a part used by several components appears once; for example three
            // components of one resistor part give a single entry.
            Dictionary<Tag, Part> resultDic = new Dictionary<Tag, Part>();
            // A part that is not an assembly has no root component and yields an empty sequence.
            if (part.ComponentAssembly.RootComponent == null)
            {
                return resultDic.Values;
            }
            foreach (var child in part.ComponentAssembly.RootComponent.GetAllChildren())
            {
                // Components whose prototype is not a loaded Part are skipped.
                if (child.Prototype is Part partPrototype && !resultDic.ContainsKey(partPrototype.Tag))
                {
                    resultDic.Add(partPrototype.Tag, partPrototype);
                }
            }
            return resultDic.Values;
        }

        /// <summary>
        /// Adds the child as one component at the origin with identity orientation, using the
        /// "Entire Part" reference set and the child's name; layer -1 is passed and the load status
        /// is discarded.
        /// </summary>
        public static Component AddChildPart(this Part parent, Part child)
        {
            Point3d pos = new Point3d(0, 0, 0);
            Matrix3x3 matrix = Matrix3x3Utils.Identity();
            return parent.ComponentAssembly.AddComponent(child, "Entire Part", child.Name, pos, matrix, -1,
                out PartLoadStatus status);
        }

        /// <summary>
        /// Region parts are those descendants whose RegionType parameter marks them as rigid or
        /// flex.
        /// </summary>
        public static IEnumerable<Part> GetRegionParts(this Part part)
        {
            return part.GetAllChildren().Where(p => p.IsRegionPart());
        }

        public static bool IsRegionPart(this Part part)
        {
            // The comparison is ordinal and case-sensitive, so only exactly "Rigid" or "Flex"
            // qualifies; a missing or empty value returns false.
            var regionType = GetParameter(part, "RegionType");
            return !string.IsNullOrEmpty(regionType) &&
                (regionType.Equals("Rigid") || regionType.Equals("Flex"));
        }

        /// <summary>
        /// Returns a name no existing feature already uses, after replacing disallowed characters.
        /// </summary>
        public static string GetVerifiedFeatureName(this Part part, string featureName)
        {
            var name = featureName.ReplaceWrongSymbolsInName();
            var count = 0;
            // Suffixes accumulate rather than replace: if "Cut" and "Cut_1" are taken, the loop
            // tries "Cut_1", then "Cut_1_2", and returns the first one that is free.
            while (!CheckFeatureName(part, name))
            {
                count++;
                name += @"_" + count;
            }
            return name;
        }

        /// <summary>
        /// True when no feature in the part carries this name, compared ignoring case under the
        /// current culture.
        /// </summary>
        private static bool CheckFeatureName(Part workPart, string featureName)
        {
            foreach (Feature displayFeature in workPart.Features)
            {
                if (displayFeature.Name.Equals(featureName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a copper layer from a collaboration layer component's stored parameters, with one
        /// image model per layer.
        /// </summary>
        private static BoardCopperLayer ConvertLayerOccurrenceToCopperLayer(Component layerOccurrence)
        {
            if (layerOccurrence == null)
            {
                return null;
            }

            // Colour and opacity are stored as text; an empty or missing value becomes null rather
            // than zero, and non-empty values are parsed with the invariant culture.
            var colorStr = layerOccurrence.GetComponentParameter(ParamsStorage.LayerParameterColor, false, CollaborationStorageNAME);
            var opacityStr = layerOccurrence.GetComponentParameter(ParamsStorage.LayerParameterOpacity, false, CollaborationStorageNAME);
            var models = new List<Board3dBodyModelData> { new Board3dBodyModelData {
                ModelDisplayName = layerOccurrence.GetComponentParameter(ParamsStorage.ImageParameterDisplayName, false, CollaborationStorageNAME),
                ModelPartName = layerOccurrence.GetComponentParameter(ParamsStorage.ImageParameterPartName, false, CollaborationStorageNAME),
                ModelIdOnServer = layerOccurrence.GetComponentParameter(ParamsStorage.ImageParameterIdOnServer, false, CollaborationStorageNAME),
                ModelFileHash = layerOccurrence.GetComponentParameter(ParamsStorage.ImageParameterFileHash, false, CollaborationStorageNAME),
                ModelFileExtension = ".svg",
                Color = string.IsNullOrEmpty(colorStr) ? null : Convert.ToUInt32(colorStr, CultureInfo.InvariantCulture),
                Opacity = string.IsNullOrEmpty(opacityStr) ? null : Convert.ToSingle(opacityStr, CultureInfo.InvariantCulture)
            }};
            // Name, platform layer id, thickness and copper regions come from the same component;
            // the name is the key GetCopperLayersFromAssembly later merges on.
            var name = layerOccurrence.GetComponentParameter(ParamsStorage.LayerParameterName, false, CollaborationStorageNAME);
            var platformLayerId = layerOccurrence.GetIntParameter(ParamsStorage.LayerParameterPlatformLayerId);
            var thickness = layerOccurrence.GetIntParameter(ParamsStorage.LayerParameterThickness);
            var copperRegions = layerOccurrence.GetComponentParameter(ParamsStorage.LayerParameterCopperRegions, false, CollaborationStorageNAME);
            return new BoardCopperLayer(name, platformLayerId, thickness, copperRegions, models);
        }
        
        /// <summary>
        /// Searches only the root's direct children for the component tagged as the board type and
        /// returns its prototype part.
        /// </summary>
        public static Part FindBoardPart(this Part asmPart)
        {
            var boardType = EnumConverter.EnumToString(CollaborationComponentType.Board);
            // Yields null when there is no root, no tagged child, or the board component's
            // prototype is not a loaded Part.
            return asmPart.ComponentAssembly.RootComponent?
                .GetChildren()
                .FirstOrDefault(x => x.GetUserAttributes().Any(
                    y => y.Category == CollaborationStorageNAME && y.StringValue == boardType && y.Title == ParamsStorage.ComponentParameterType))
                ?.Prototype as Part;
        }

        /// <summary>
        /// True when any descendant component's prototype part has a file at its full path on the
        /// local disk.
        /// </summary>
        public static bool HasAnyLocalComponents(this Part asmPart)
        {
            return asmPart.ComponentAssembly.RootComponent.GetAllChildren()
                .Select(component => component.Prototype).OfType<Part>().Any(part => File.Exists(part.FullPath));
        }

        /// <summary>
        /// Same attribute match as FindBoardPart, but returns the component occurrence itself; a
        /// null part or missing root gives null.
        /// </summary>
        public static Component FindBoardComponent(this Part asmPart)
        {
            if (asmPart == null || asmPart.ComponentAssembly.RootComponent == null)
            {
                return null;
            }
            var boardType = EnumConverter.EnumToString(CollaborationComponentType.Board);
            return asmPart.ComponentAssembly.RootComponent.GetChildren()
                .FirstOrDefault(x => x.GetUserAttributes()
                    .Any(y => y.Category == CollaborationStorageNAME && y.StringValue == boardType &&
                              y.Title == ParamsStorage.ComponentParameterType));
        }

        /// <summary>
        /// Gathers the board's copper layers in three passes: decal layers from raster images,
        /// non-decal layers read from the board component, then collaboration layer components when
        /// that setting is on.
        /// </summary>
        public static List<BoardCopperLayer> GetCopperLayersFromAssembly(this Part assemblyPart, Part boardPart, MelnotroToNXShapeConverter shapeConverter)
        {
            List<BoardCopperLayer> layers = new List<BoardCopperLayer>();

            // Get decal layers if they are presented in the current fixture

            if (boardPart.Images != null)
            {
                foreach (var image in boardPart.Images)
                {
                    // Each image is passed with an "as" cast, so an image that is not a
                    // RasterImage is passed as null.
                    layers.AddRange(shapeConverter.ConvertDecalFeatureToCopperLayers(image as RasterImage));
                }
            }

            // Get non-decal layers

            Component board = assemblyPart.ComponentAssembly.RootComponent?
                .GetChildren()
                .FirstOrDefault(c => c.Prototype == boardPart);
            // Without a board component under the root, only the decal layers are returned and the
            // collaboration pass is skipped as well.
            if (board == null)
            {
                return layers;
            }

            var nonDecalLayers = shapeConverter.ExtractNonDecalLayersFromBoard(board);
            
            if (nonDecalLayers != null)
            {
                layers.AddRange(nonDecalLayers);
            }

            // Get copper layers if they are presented as smt-components in current fixture
            if (Settings.Default.EnableCopperCollaboration)
            {
                // false excludes via layers, so only true copper layers are merged here.
                var copperLayerOccurrences = GetCollaborationCopperLayers(assemblyPart, false);
                if (copperLayerOccurrences != null)
                {
                    foreach (Component layerOccurrence in copperLayerOccurrences)
                    {
                        var layer = ConvertLayerOccurrenceToCopperLayer(layerOccurrence);
                        if (layer != null)
                        {
                            // Layers are matched by name: a collaboration layer named "Top" whose
                            // name is already in the list adds its image model to that layer
                            // instead of becoming a second entry.
                            var layerHolder = layers.FirstOrDefault(l => l.Name == layer.Name);
                            if (layerHolder != null)
                            {
                                layerHolder.Models.AddRange(layer.Models);
                            }
                            else
                            {
                                layers.Add(layer);
                            }
                        }
                    }
                }
            }
            return layers;
        }

        /// <summary>
        /// Suppresses or unsuppresses the collaboration copper layer components so their state
        /// matches the request.
        /// </summary>
        public static void SetSuppressionForTrueCopperLayers(this Part doc, bool suppress, IUserActionsService userActionService)
        {
            // suppress doubles as includeInterLayer: suppressing also reaches via layers, while
            // unsuppressing leaves via layers as they are, since SetSuppressionForVias handles
            // them.
            var copperLayerOccurrences = doc.GetCollaborationCopperLayers(suppress).ToList();

            // When there is nothing to unsuppress, copper visibility is left to the user-actions
            // service.
            if (!suppress && !copperLayerOccurrences.Any())
            {
                userActionService.ApplyCopperVisibility();
            }

            foreach (Component layerOccurrence in copperLayerOccurrences)
            {
                // Only components whose state differs are touched, so repeating a call changes
                // nothing.
                if (suppress && !layerOccurrence.IsSuppressed)
                {
                    layerOccurrence.Suppress();
                }
                else if (!suppress && layerOccurrence.IsSuppressed)
                {
                    layerOccurrence.Unsuppress();
                }
            }
        }
        
        /// <summary>
        /// Without isVia, checks true copper layers; with isVia, checks only via layers, taken as
        /// all layers minus the non-via ones.
        /// </summary>
        public static bool IsAnyTrueCopperLayerExistsAndNotSuppressed(this Part doc, bool isVia = false)
        {
            var copperLayerOccurrences = doc.GetCollaborationCopperLayers(false).ToList();
            if (isVia)
            {
                // Set difference of the two filtered lists: for layers "Top", "Bottom" and a
                // via-prefixed layer, only the via-prefixed layer remains.
                copperLayerOccurrences = doc.GetCollaborationCopperLayers(true).Except(copperLayerOccurrences).ToList();
            }

            foreach (Component layerOccurrence in copperLayerOccurrences)
            {
                if (!layerOccurrence.IsSuppressed)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Toggles only the via layers, leaving true copper layers untouched; like the copper
        /// variant, components already in the requested state are skipped.
        /// </summary>
        public static void SetSuppressionForVias(this Part doc, bool suppressVias, IUserActionsService userActionService)
        {
            var copperLayerWithVias = doc.GetCollaborationCopperLayers(true).ToList();
            var copperLayerOccurrences = doc.GetCollaborationCopperLayers(false).ToList();
            var vias = copperLayerWithVias.Except(copperLayerOccurrences);
            
            foreach (Component layerOccurrence in vias)
            {
                if (suppressVias && !layerOccurrence.IsSuppressed)
                {
                    layerOccurrence.Suppress();
                }
                else if (!suppressVias && layerOccurrence.IsSuppressed)
                {
                    layerOccurrence.Unsuppress();
                }
            }
        }
        
        /// <summary>
        /// Grows or shrinks the board outline extrude by the collaboration copper thicknesses so
        /// the board thickness includes or excludes them, and records the choice on the feature.
        /// </summary>
        public static void ApplyBoardThicknessIncludesSolder(
            this Part assembly,
            TransformService transformService,
            IMeasurementUnitsService measurementUnitsService,
            IErrorHandlingService errorHandlingService,
            bool includeSolder)
        {
            var boardPart = FindBoardPart(assembly);
            var outlineFeature = GetBoardOutlineFeature(boardPart) as Extrude;

            // A missing or unparsable flag is read as true, so a board with no stored flag is
            // assumed to include the copper already, and asking to include it then returns at
            // once.
            if (!bool.TryParse(outlineFeature.GetParameter(ParamsStorage.BoardContainsSolderThickness), out var included))
            {
                included = true;
            }

            if (included == includeSolder)
            {
                return;
            }

            MelnotroToNXShapeConverter shapeConverter = new MelnotroToNXShapeConverter(transformService, measurementUnitsService, errorHandlingService);
            var extrudeBuilder = outlineFeature.OwningPart.Features.CreateExtrudeBuilder(outlineFeature);

            // Start and height are read in NX units and converted to the active unit before the
            // thicknesses are applied.
            var extrudeStart = extrudeBuilder.Limits.StartExtend.Value.NumberValue;
            var extrudeHeight = extrudeBuilder.Limits.EndExtend.Value.NumberValue - extrudeBuilder.Limits.StartExtend.Value.NumberValue;

            var currentStart = measurementUnitsService.ConvertFromNXUnits(extrudeStart, BoardUnitType.ActiveUnit);
            var currentHeight = measurementUnitsService.ConvertFromNXUnits(extrudeHeight, BoardUnitType.ActiveUnit);

            // Thicknesses are split into two top and two bottom values taken from the combined
            // layer list.
            CopperLayerUtils.GetCollaborationLayersThickness(
                GetCopperLayersFromAssembly(assembly, boardPart, shapeConverter),
                out int topThickness1,
                out int topThickness2,
                out int bottomThickness1,
                out int bottomThickness2);

            // Example: start 0, height 1600, top 35+35 and bottom 35+35; including moves start to
            // -70 and height to 1740, so the new end is 1670. Excluding reverses the same
            // arithmetic.
            if (includeSolder)
            {
                currentStart -= bottomThickness1 + bottomThickness2;
                currentHeight += topThickness1 + topThickness2 + bottomThickness1 + bottomThickness2;
            }
            else
            {
                currentStart += bottomThickness1 + bottomThickness2;
                currentHeight -= topThickness1 + topThickness2 + bottomThickness1 + bottomThickness2;
            }

            extrudeBuilder.Limits.StartExtend.Value.NumberValue = measurementUnitsService.ConvertToNXUnits(currentStart, BoardUnitType.ActiveUnit);
            // The end limit is rebuilt as start plus height rather than adjusted alone, so it
            // moves with the shifted start.
            extrudeBuilder.Limits.EndExtend.Value.NumberValue =
                measurementUnitsService.ConvertToNXUnits(currentStart, BoardUnitType.ActiveUnit) + 
                measurementUnitsService.ConvertToNXUnits(currentHeight, BoardUnitType.ActiveUnit);

            // The flag is written before the commit, so the next call sees the requested state as
            // the current one.
            outlineFeature.SetParameter(ParamsStorage.BoardContainsSolderThickness, includeSolder.ToString(CultureInfo.InvariantCulture));

            try
            {
                extrudeBuilder.CommitFeature();
            }
            catch (NXOpen.NXException nxException)
            {
                // A failed commit is reported to the user as a localized warning and logged with
                // NX's message and error code instead of being thrown.
                errorHandlingService.LogWarning(
                LocalizedStrings.MessageCantEditBoardThickness,
                LogEntry.LogType.Warning,
                null,
                    null,
                    null);
                errorHandlingService.Logger.Warn($"Can't edit board thickness. Message: { nxException.Message}; ErrorCode: {nxException.ErrorCode}");
            }
            finally
            {
                // The builder is destroyed whether the commit succeeded or not.
                extrudeBuilder.Destroy();
            }
        }

        /// <summary>
        /// Returns the first feature whose feature-type attribute names it the board outline.
        /// </summary>
        public static Feature GetBoardOutlineFeature(this Part boardPart)
        {
            var features = boardPart.Features.GetFeatures();
            // An empty feature list makes the board part the work part, if it is not already, and
            // resets the work component.
            if (!features.Any())
            {
                var manager = AssemblyManager.GetInstance();
                if (manager.GetSession().Parts.Work != boardPart)
                {
                    manager.GetSession().Parts.SetWork(boardPart);
                }
                manager.ResetWorkComponent();
            }
            var featureStr = EnumConverter.EnumToString(BoardFeatureType.BoardOutline);
            // Features without a user attribute with the feature-type title never match.
            return features.FirstOrDefault(f => f.GetUserAttributes().FirstOrDefault(a => a.Title == ParamsStorage.FeatureParameterType).StringValue == featureStr);
        }

        /// <summary>
        /// Lazy iterator: features are classified and renamed only as the caller enumerates, and an
        /// untouched result changes nothing.
        /// </summary>
        public static IEnumerable<Feature> GetAllBoardHoles(this Part boardPart)
        {
            var features = boardPart.Features.GetFeatures();
            foreach (var feature in features)
            {
                var featureType = feature.GetFeatureType();
                // An untyped NX hole feature is adopted as a board hole the first time it is seen,
                // and later calls find it by type alone.
                if (featureType == BoardFeatureType.Undefined &&
                    feature.FeatureType.IsHoleFeatureType())
                {
                    // The designator set is rebuilt for each newly adopted hole, so designators
                    // written earlier in the loop are counted.
                    var uniqueNames = boardPart.GetAllFeatureDesignators();
                    feature.SetFeatureType(BoardFeatureType.Hole);
                    var holeDesignator = MakeNewDesignator(feature, uniqueNames);
                    feature.SetName(holeDesignator);
                    // Designator and original designator start out equal; both are stored as
                    // feature parameters next to the feature name.
                    feature.SetParameter(ParamsStorage.FeatureParameterDesignator, holeDesignator);
                    feature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, holeDesignator);
                    featureType = BoardFeatureType.Hole;
                }
                if (featureType == BoardFeatureType.Hole)
                {
                    yield return feature;
                }
            }
        }

        /// <summary>
        /// Lazy iterator over extrudes classified as cutouts; like GetAllBoardHoles, it adopts
        /// untyped features while enumerating.
        /// </summary>
        public static IEnumerable<Feature> GetAllBoardCutouts(this Part boardPart)
        {
            var features = boardPart.Features.GetFeatures();
            // Built once before the loop; MakeNewDesignator only reads this set and does not add
            // the names it returns.
            var uniqueNames = boardPart.GetAllFeatureDesignators();
            var uf = UFSession.GetUFSession();
            FeatureSigns boolType = FeatureSigns.Nullsign;
            var featureArray = features;
            for (int index = 0; index < featureArray.Length; index++)
            {
                var feature = featureArray[index];
                
                // Via cuts are skipped before any classification.
                if (feature.IsViaCutFeature())
                {
                    continue;
                }

                if (feature is Extrude)
                {
                    var featureType = feature.GetFeatureType();
                    // Only extrudes that NX reports as subtracting from the body are adopted as
                    // new cutouts; an extrude already typed Cutout is yielded whatever its boolean
                    // sign.
                    uf.Modl.AskFeatureBoolean(feature.Tag, out boolType);
                    if (featureType == BoardFeatureType.Undefined && boolType == FeatureSigns.Subtract)
                    {
                        feature.SetFeatureType(BoardFeatureType.Cutout);
                        var cutDesignator = MakeNewDesignator(feature, uniqueNames);
                        feature.SetName(cutDesignator);
                        feature.SetParameter(ParamsStorage.FeatureParameterDesignator, cutDesignator);
                        feature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, cutDesignator);
                        featureType = BoardFeatureType.Cutout;
                    }
                    if (featureType == BoardFeatureType.Cutout)
                    {
                        yield return feature;
                    }
                }
            }
        }

        /// <summary>
        /// Collects chamfer and fillet corner modifiers of the outline as point-based transforms,
        /// returned as one set tied to the outline sketch.
        /// </summary>
        public static List<PointTransformSet> GetAllSupportedTransforms(
            this Part boardPart,
            TransformService transformService,
            IMeasurementUnitsService measurementUnitsService)
        {
            // Null when the outline is missing or is not an extrude.
            if (!(GetBoardOutlineFeature(boardPart) is Extrude outlineFeature))
            {
                return null;
            }

            var pointTransformSet = new PointTransformSet
            {
                RegionName = string.Empty,
                SketchChangesApplicator = new SketchChangesApplicator(outlineFeature, transformService, measurementUnitsService),
                SketchPart = boardPart
            };

            var allTransforms = new List<PointBasedTransform>();
            foreach (ApexRangeChamfer chamfer in boardPart.Features.GetFeatures().OfType<ApexRangeChamfer>())
            {
                var chamferBuilder = chamfer.OwningPart.Features.DetailFeatureCollection.CreateApexRangeChamferBuilder(chamfer);
                foreach (ChamferEdgeChainSetBuilder chain in chamferBuilder.EdgeManager.EdgeChainSetList.GetContents())
                {
                    // Only chains with a symmetric cross-section are read.
                    if (chain.CrossSectionOptions != ChamferEdgeChainSetBuilder.CrossSectionType.Symmetric)
                    {
                        continue;
                    }
                    // Each symmetric chain suppresses the chamfer while its edges are read, and
                    // the chamfer is unsuppressed after that chain whatever the outcome.
                    chamfer.Suppress();
                    var transforms = new List<ChamferTransform>();
                    var shouldBeSkipped = false;
                    foreach (var edgeTag in chain.Edges.GetObjects())
                    {
                        var edge = (Edge)edgeTag;
                        try
                        {
                            edge.GetVertices(out var start, out var end);

                            // An edge whose two vertices share X and Y within tolerance runs along
                            // Z, which marks a corner of the extruded outline; its start vertex
                            // becomes the transform's board point.
                            if (Math.Abs(start.X - end.X) < Precision.NXCoincidentTolerance &&
                                Math.Abs(start.Y - end.Y) < Precision.NXCoincidentTolerance)
                            {
                                var bPoint = transformService.ConvertPoint3dToBoardPoint(start);
                                transforms.Add(
                                    new ChamferTransform
                                    {
                                        OriginalFeature = chamfer,
                                        Name = chamfer.Name,
                                        Point = bPoint,
                                        Distance = transformService.ConvertValueToCoord(chain.Distance1.Value)
                                    });
                            }
                            else
                            {
                                // One edge that is not along Z discards the whole chain, so a
                                // chain is taken entirely or not at all.
                                shouldBeSkipped = true;
                                break;
                            }
                        }
                        catch (NXException e)
                        {
                            MechatronicAddIn.ErrorHandlingService.Logger.Warn(
                                $"Edge cannot be obtaied for chamfer feature due to: {e.Message}", e);
                            // An NX error while reading an edge also drops the chain, after
                            // logging a warning.
                            shouldBeSkipped = true;
                            break;
                        }
                    }
                    if (!shouldBeSkipped)
                    {
                        allTransforms.AddRange(transforms);
                    }
                    chamfer.Unsuppress();
                }
            }

            // Fillets are appended after all chamfers, in the order the edge blends are found.
            allTransforms.AddRange(GetFilets(boardPart.Features.GetFeatures().OfType<EdgeBlend>(), transformService));
            pointTransformSet.Transforms = allTransforms;
            return new List<PointTransformSet>() { pointTransformSet };
        }

        /// <summary>
        /// Reads each edge blend's first chain set and keeps only blends that qualify for corner
        /// transforms.
        /// </summary>
        private static IEnumerable<FiletTransform> GetFilets(
            IEnumerable<EdgeBlend> edgeBlends,
            TransformService transformService)
        {
            var transforms = new List<FiletTransform>();
            foreach (EdgeBlend edgeBlend in edgeBlends)
            {
                var builder = edgeBlend.OwningPart.Features.CreateEdgeBlendBuilder(edgeBlend);
                builder.GetChainsetAndSectionValue(0, out _, out EdgeBlendBuilder.Section section, out _, out _,
                    out _, out _, out _);
                builder.GetChainsetAndStatus(0, out var selectedEdges, out Expression selectedExpression,
                    out bool selectionStatusOk);
                EdgeBlendBuilder.FaceContinuity faceContinuity = builder.BlendFaceContinuity;
                // The builder is destroyed before the values are used, since only the copied
                // section, continuity, status, edges and radius expression are needed.
                builder.Destroy();
                // Propagate filet only if face continuous
                if (selectionStatusOk &&  faceContinuity == EdgeBlendBuilder.FaceContinuity.Tangent 
                                          && section != EdgeBlendBuilder.Section.Partial)
                {
                    var edges = selectedEdges.GetObjects().OfType<Edge>();
                    transforms.AddRange(GetFilets(edgeBlend, edges, transformService, selectedExpression));
                }
            }

            return transforms;
        }

        /// <summary>
        /// Turns a blend's edges into fillet transforms at each edge's XY point, all sharing the
        /// radius expression's value.
        /// </summary>
        private static IEnumerable<FiletTransform> GetFilets(
            EdgeBlend blend,
            IEnumerable<Edge> edges,
            TransformService transformService,
            Expression radius)
        {
            var transforms = new List<FiletTransform>();
            // The blend is suppressed while its edges are read and unsuppressed on every return
            // path below, including the error path.
            blend.Suppress();
            foreach (Edge edge in edges)
            {
                try
                {
                    edge.GetVertices(out var start, out var end);
                    if (Math.Abs(start.X - end.X) < Precision.NXCoincidentTolerance &&
                        Math.Abs(start.Y - end.Y) < Precision.NXCoincidentTolerance)
                    {
                        var p = transformService.ConvertPoint3dToBoardPoint(start);
                        transforms.Add(
                            new FiletTransform
                            {
                                OriginalFeature = blend,
                                Name = blend.Name,
                                Point = p,
                                Radius = transformService.ConvertValueToCoord(radius.Value)
                            });
                        }
                    else
                    {
                        // Any edge not along Z makes the whole blend yield nothing, so partial
                        // fillet lists are never returned.
                        blend.Unsuppress();
                        return Enumerable.Empty<FiletTransform>();
                    }
                }
                catch (NXException e)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Warn(
                        $"Edge cannot be obtained for edgeblend feature due to: {e.Message}", e);
                    blend.Unsuppress();
                    return Enumerable.Empty<FiletTransform>();
                }
            }
            blend.Unsuppress();

            return transforms;
        }

        /// <summary>
        /// Maps each board area or keepout extrude to a BoardArea filled from its stored
        /// properties, adopting untyped sheet-body extrudes as areas when includePotential is
        /// false.
        /// </summary>
        public static Dictionary<BoardArea, Extrude> GetAllBoardAreas(this Part boardPart, MelnotroToNXShapeConverter shapeConverter = null, bool includePotential = false, bool showErrors = false)
        {
            Dictionary<BoardArea, Extrude> result = new Dictionary<BoardArea, Extrude>();
            try
            {
                var extrudes = boardPart.Features.GetFeatures().OfType<Extrude>();
                HashSet<string> uniqueNames = boardPart.GetAllFeatureDesignators();
                var outlineFeature = boardPart.GetBoardOutlineFeature();
                // A part without an outline has no areas; the outline is also passed to
                // GetKeepoutProperties for every area.
                if (outlineFeature == null)
                {
                    return result;
                }

                foreach (Extrude feature in extrudes)
                {
                    BoardFeatureType type = feature.GetFeatureType();
                    var isUndefinedFeature = type == BoardFeatureType.Undefined;
                    // An untyped extrude named with the preview indicator is skipped.
                    var previewExtrude = isUndefinedFeature && feature.Name == DesignConstants.PreviewIndication;
                    if (previewExtrude)
                    {
                        continue;
                    }
                    if (isUndefinedFeature ||
                        type == BoardFeatureType.Keepout)
                    {
                        // The body is matched to the feature through its journal identifier;
                        // extrudes with no matching body are skipped.
                        Body body = boardPart.Bodies.ToArray().FirstOrDefault(x => x.JournalIdentifier.Equals(feature.JournalIdentifier));
                        if (body != null)
                        {
                            // Typed keepouts are accepted with any body, while untyped extrudes
                            // must have produced a sheet body.
                            if (!isUndefinedFeature ||
                                body.IsSheetBody)
                            {
                                var isActualBoardArea = feature.IsActualBoardArea();

                                var area = new BoardArea();

                                // With includePotential set, untyped sheet bodies are returned
                                // without being written to; otherwise each non-actual one is
                                // classified now and becomes a typed Keepout for every later call.
                                if (isUndefinedFeature && !includePotential && !isActualBoardArea)
                                {
                                    UFSession.GetUFSession().Modl.AskFeatTolerance(feature.Tag, out var hasTolerance, out var featureTolerance);
                                    // A tolerance equal to ToleranceToRecognizeKeepout sets all
                                    // five restriction flags; anything else clears them and names
                                    // the area as a text note instead.
                                    var isKeepoutArea = hasTolerance && Math.Abs(featureTolerance - ToleranceToRecognizeKeepout) < ToleranceEpsilon;
                                    area.RestrictsCopper = area.RestrictsSMDPad = area.RestrictsTHPad = area.RestrictsTrack = area.RestrictsVia =
                                        isKeepoutArea;

                                    var baseName = isKeepoutArea ? DesignConstants.BaseKeepoutAreaName : DesignConstants.BaseTextNoteAreaName;
                                    // Designator is the base name, a space and a unique suffix,
                                    // for example "<base> Cut_2" when "Cut" and "Cut_1" are taken.
                                    area.Designator = $"{baseName} {MakeNewDesignator(feature, uniqueNames)}";

                                    feature.SetKeepoutProperties(area);
                                    feature.SetFeatureType(BoardFeatureType.Keepout);
                                    feature.SetName(area.Designator);

                                    uint boardAreaColorCode = (uint)ColorUtils.GetColorAdFormat(DesignConstants.BoardAreaDefaultColor);
                                    feature.SetFeatureColor("MelnotroNXKeepoutColor", boardAreaColorCode);
                                }

                                // Called for every accepted feature, so the properties just
                                // written for a newly classified area are read back here as well.
                                feature.GetKeepoutProperties(area, outlineFeature);
                                if (shapeConverter != null)
                                {
                                    var shape = shapeConverter.ConvertExtrudeFeatureToComplexShape(feature);
                                    area.Shape = shape;
                                    // A spline warning is raised only when both a converter and
                                    // showErrors are given.
                                    if (showErrors && shape.HasSpline())
                                    {
                                        LogWarning_SplinesAreNotSupportedForObject(string.Format(LocalizedStrings.BoardArea0, area.Designator));
                                    }
                                }

                                // Actual board areas get an empty comment instead of null.
                                if (isActualBoardArea && area.Comment == null)
                                {
                                    area.Comment = string.Empty;
                                }

                                result.Add(area, feature);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error(err, "Error obtaining board areas");
            }

            return result;
        }

        /// <summary>
        /// Returns the root's direct children tagged as a copper layer or an inter-layer; with
        /// includeInterLayer false, those whose layer name starts with the via prefix, ignoring
        /// case, are dropped.
        /// </summary>
        public static IEnumerable<Component> GetCollaborationCopperLayers(this Part part, bool includeInterLayer = true)
        {
            var copperBoards = part.ComponentAssembly.RootComponent.GetChildren().Where(
                x =>
                {
                    return !string.IsNullOrEmpty(
                               x.GetComponentParameter(
                                   ParamsStorage.CopperLayer,
                                   false,
                                   CollaborationStorageNAME)) ||
                           !string.IsNullOrEmpty(
                               x.GetComponentParameter(
                                   ParamsStorage.InterLayer,
                                   false,
                                   CollaborationStorageNAME));
                });

            var filteredResult = new List<Component>();
            foreach (var copperBoard in copperBoards)
            {
                var name = copperBoard.GetComponentParameter(ParamsStorage.LayerParameterName, false, CollaborationStorageNAME);
                // Components with no layer name are always kept, even when via layers are
                // excluded.
                if (includeInterLayer || string.IsNullOrEmpty(name) || !name.StartsWith(DesignConstants.ViasID, StringComparison.OrdinalIgnoreCase))
                {
                    filteredResult.Add(copperBoard);
                }
            }
            return filteredResult;
        }

        /// <summary>
        /// True when any direct child of the root carries an inter-layer parameter; a part without
        /// a root has none.
        /// </summary>
        public static bool IsAnyViaPresent(this Part doc)
        {
            var root = doc.ComponentAssembly.RootComponent;
            
            if (root == null)
            {
                return false;
            }
            
            var interLayers = root.GetChildren().Where(
                x =>
                {
                    return !string.IsNullOrEmpty(
                        x.GetComponentParameter(
                            ParamsStorage.InterLayer,
                            false,
                            CollaborationStorageNAME));
                }).ToList();

            return interLayers.Any();
        }

        /// <summary>
        /// Maps each true copper layer's name to its stored Z offset, with 0 when no offset is
        /// stored.
        /// </summary>
        public static Dictionary<string, int> GetCopperLayersZOffsetsFromAssembly(this Part part)
        {
            var result = new Dictionary<string, int>();

            // Get copper layers if they are presented as smt-components in current fixture
            if (Settings.Default.EnableCopperCollaboration)
            {
                var copperLayerOccurrences = GetCollaborationCopperLayers(part, false);
                if (copperLayerOccurrences != null)
                {
                    foreach (Component layerOccurrence in copperLayerOccurrences)
                    {
                        var layer = ConvertLayerOccurrenceToCopperLayer(layerOccurrence);
                        if (layer != null)
                        {
                            var zOffset = layerOccurrence.GetComponentParameter(ParamsStorage.LayerParameterZOffset, false, CollaborationStorageNAME);
                            // The dictionary indexer overwrites, so two layers with the same name
                            // keep the offset of the later one.
                            result[layer.Name] = zOffset != null ? int.Parse(zOffset) : 0;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Case-insensitive set of every feature's stored designator, so "Hole_1" and "HOLE_1"
        /// count as the same name when new designators are made.
        /// </summary>
        public static HashSet<string> GetAllFeatureDesignators(this Part boardPart)
        {
            HashSet<string> uniqueNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var name in boardPart.Features.GetFeatures().Select(a =>
                a.GetParameter(ParamsStorage.FeatureParameterDesignator)))
            {
                uniqueNames.Add(name);
            }
            return uniqueNames;
        }

        /// <summary>
        /// Deletes every body in the part through the update manager and runs the update against
        /// the newest visible undo mark.
        /// </summary>
        public static void DeleteAllBodies(this Part workComponentPart)
        {
            Session theSession = Session.GetSession();
            // The error list is cleared first so the update reports only errors from this
            // deletion.
            theSession.UpdateManager.ClearErrorList();
            var bodies = workComponentPart.Bodies.ToArray();
            List<TaggedObject> objectsToDelete = new List<TaggedObject>(bodies.Length);
            objectsToDelete.AddRange(bodies);
            theSession.UpdateManager.AddObjectsToDeleteList(objectsToDelete.ToArray());

            Session.UndoMarkId markId = theSession.NewestVisibleUndoMark;
            theSession.UpdateManager.DoUpdate(markId);
        }

        /// <summary>
        /// Prefers the managed project GUID and falls back to the multiboard project id; with
        /// neither set it returns an empty string, never null.
        /// </summary>
        public static string GetProjectId(this Part part)
        {
            var projectId = ParamsStorage.GetParameter(
                part,
                CollaborationParameterSetName,
                ParamsStorage.ProjectParameterManagedProjectGuid);

            if (!string.IsNullOrEmpty(projectId))
            {
                return projectId;
            }
            projectId = ParamsStorage.GetParameter(
                part,
                CollaborationParameterSetName,
                ParamsStorage.ProjectParameterMultiboardProjectId);

            if (!string.IsNullOrEmpty(projectId))
            {
                return projectId;
            }
            return string.Empty;
        }

        public static void SetProjectProperties(this Part part, ProjectData project, string projectType)
        {
            // The same project ID is written as both the multiboard id and the managed GUID, so
            // IsMultiboardAssembly and IsManagedProject both become true.
            part.SetParameter(ParamsStorage.ProjectParameterMultiboardProjectId, project.ID);
            part.SetParameter(ParamsStorage.ProjectParameterManagedProjectGuid, project.ID);
            part.SetParameter(ParamsStorage.ProjectParameterManagedProjectName, project.Name);
            part.SetParameter(ParamsStorage.ProjectParameterManagedProjectType, projectType);
        }

        public static bool IsMultiBoardPartBody(this Part part)
        {
            var isMbaBody = part.GetParameter(ParamsStorage.ComponentTypeParameterIsMbaPartBody);
            // Matches "True" ignoring case; a missing value is false.
            return !string.IsNullOrEmpty(isMbaBody) && isMbaBody.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Part-level parameters always go to the collaboration parameter set, so GetParameter and
        /// SetParameter on a part share one store.
        /// </summary>
        public static void SetParameter(this Part part, string parameterName, string value)
        {
            ParamsStorage.SetParameter(part, CollaborationParameterSetName, parameterName, value);
        }

        public static string GetParameter(this Part part, string parameterName)
        {
            return ParamsStorage.GetParameter(part, CollaborationParameterSetName, parameterName);
        }

        public static Dictionary<string, string> GetAllParameters(this Part part)
        {
            return ParamsStorage.GetAllParameters(part, CollaborationParameterSetName);
        }

        public static bool IsMultiboardAssembly(this Part part)
        {
            return !string.IsNullOrEmpty(GetParameter(part, ParamsStorage.ProjectParameterMultiboardProjectId));
        }

        public static bool IsManagedProject(this Part part)
        {
            return !string.IsNullOrEmpty(GetParameter(part, ParamsStorage.ProjectParameterManagedProjectGuid));
        }

        /// <summary>
        /// Finds the hole package feature in the board part whose origin list contains a point at
        /// the hole's XY location.
        /// </summary>
        public static HolePackage GetHolePackage(this Part boardPart, BodyFeature holeFeature)
        {
            holeFeature.GetHoleFeatureDiameter();

            var holePos = holeFeature.Location;

            UFSession uf = UFSession.GetUFSession();
            Point3d[] origins = null;
            int status;
            string[] errMsg;

            foreach (var holePackage in boardPart.Features.GetFeatures().OfType<HolePackage>())
            {
                // Packages that report a feature error are suppressed as a side effect and are not
                // matched.
                uf.Modl.AskFeatError(holePackage.Tag, out status, out errMsg);
                if (status != 0)
                {
                    holePackage.Suppress();
                }
                else
                {
                    holePackage.GetOrigins(ref origins);

                    // Only X and Y are compared, within the NX linear tolerance, so a package
                    // origin at the same XY but a different height still matches.
                    if (origins.Any(p => AreClose(p.X, holePos.X, Precision.NXLinearTolerance) &&
                        AreClose(p.Y, holePos.Y, Precision.NXLinearTolerance)))
                    {
                        var holeDesignator = holeFeature.GetParameter(ParamsStorage.FeatureParameterDesignator);
                        var holeParentDesignator = holePackage.GetParameter(ParamsStorage.FeatureParameterDesignator);

                        // Matches unless both designators are present and differ, so a hole or
                        // package with no designator accepts any package at that location.
                        if (string.IsNullOrEmpty(holeDesignator) ||
                            string.IsNullOrEmpty(holeParentDesignator) ||
                            holeDesignator == holeParentDesignator)
                        {
                            return holePackage;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Creates a sketch on a temporary plane at height position, normal to +Z; the plane is
        /// destroyed once the sketch is committed.
        /// </summary>
        public static NXOpen.Sketch AddSketch(this NXOpen.Part part, double position = 0)
        {
            SketchInPlaceBuilder builder = part.Sketches.CreateSketchInPlaceBuilder2(null);
            builder.PlaneReference = part.Planes.CreatePlane(new Point3d(0, 0, position),
                new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);
            NXOpen.Sketch sketch = (NXOpen.Sketch)builder.Commit();
            builder.PlaneReference.DestroyPlane();
            builder.Destroy();
            return sketch;
        }

        public static void SaveIn(this NXOpen.Part part, string folderPath)
        {
            // The file is named after the part plus ".prt" in the given folder, for example folder
            // "Out" and part "Board" give "Out\Board.prt".
            var path = Path.Combine(folderPath, part.Name) + PartExt;
            if (File.Exists(path))
            {
                // An existing file at that path is deleted first, so SaveAs always writes a fresh
                // file.
                File.Delete(path);
            }
            part.SaveAs(path);
        }


        /// <summary>
        /// Builds a unique designator from the feature name, or from defaultName when one is given.
        /// </summary>
        private static string MakeNewDesignator(Feature feature, HashSet<string> uniqueNames, string defaultName = "")
        {
            var designator = string.IsNullOrEmpty(defaultName) ? feature.GetFeatureName() : defaultName;
            // Ø becomes D, and dots and spaces become underscores, so "Ø1.5 hole" turns into
            // "D1_5_hole".
            var featureDesignator = designator.Replace('Ø', 'D').Replace(".", "_").Replace(" ", "_");
                                    
            // Only hole body features switch to the cleaned text with a "Free-" prefix, giving
            // "Free-D1_5_hole" in the example above.
            if (feature is BodyFeature && feature.FeatureType.IsHoleFeatureType())
            {
                designator = "Free-" + featureDesignator;
            }

            return MakeNewDesignator(designator, uniqueNames);
        }

        /// <summary>
        /// Appends _1, _2 and so on until the name is absent from the set: with "Cut" and "Cut_1"
        /// taken, "Cut" gives "Cut_2". The set is not updated with the result.
        /// </summary>
        private static string MakeNewDesignator(string featureDesignator, HashSet<string> uniqueNames)
        {
            int suffix = 0;
            string designator = featureDesignator;
            while (uniqueNames.Contains(designator))
            {
                suffix++;
                designator = featureDesignator + "_" + suffix;
            }

            return designator;
        }

        /// <summary>
        /// Only the first change of type Variant is applied; its id and name are stored on the
        /// assembly, and with no such change nothing is written.
        /// </summary>
        public static void UpdateBoardVariant(this Part assemblyPart, IEnumerable<DesignChangeItem> changes)
        {
            var variantChange = changes.FirstOrDefault(item => item.ChangeType == DataChangeType.Variant);
            if (variantChange != null)
            {
                ParamsStorage.SetParameter(assemblyPart, CollaborationParameterSetName, ParamsStorage.ProjectParameterVariantId, variantChange.UniqueID);
                ParamsStorage.SetParameter(assemblyPart, CollaborationParameterSetName, ParamsStorage.ProjectParameterVariantName, variantChange.VariantName);
            }
        }

        /// <summary>
        /// All cutouts are serialized into a single parameter on the assembly, replacing any
        /// previous list.
        /// </summary>
        public static void SetRouteToolPathCutouts(this Part assembly, IEnumerable<BoardCutout> cutouts)
        {
            var cutoutsString = BoardObjectSerialization.Serialize(cutouts.ToList());
            ParamsStorage.SetParameter(assembly, CollaborationParameterSetName, ParamsStorage.ProjectParameterRouteToolPathCutouts, cutoutsString);
        }

        public static IEnumerable<BoardCutout> GetRouteToolPathCutouts(this Part assembly)
        {
            var cutoutsString = ParamsStorage.GetParameter(assembly, CollaborationParameterSetName, ParamsStorage.ProjectParameterRouteToolPathCutouts);
            // An empty or whitespace-only value gives an empty list rather than null.
            if (string.IsNullOrWhiteSpace(cutoutsString))
            {
                return new List<BoardCutout>();
            }
            var result = BoardObjectSerialization.Deserialize<BoardCutout>(cutoutsString);
            // Every cutout read back is marked NotApplied.
            foreach (var boardCutout in result)
            {
                boardCutout.NotApplied = true;
            }

            return result;
        }
    }
}
