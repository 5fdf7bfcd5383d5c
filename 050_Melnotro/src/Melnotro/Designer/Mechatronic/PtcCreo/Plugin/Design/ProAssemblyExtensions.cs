/*
 * Extension methods on Creo assembly and part models find copper-layer components, build
 * BoardCopperLayer records from them, suppress or resume them, locate the board outline part, and
 * update the outline extrude, decals and stored route-tool-path cutouts. Most methods start from
 * AssemblyInspector.GetFeatures, keep only component features and wrap them as
 * ProAssemblyComponent. State that must persist between calls is kept in model string properties,
 * such as MelnotroMCAD_ContainSolder, MelnotroMCAD_DecalsVisible and MelnotroMCAD_RTPCutouts. The
 * methods that suppress or resume components regenerate the assembly afterwards, and only when
 * something was touched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
using Melnotro.Designer.Mechatronic.Utils;
using CreoApp.CreoHost;
using NLog;
using static Melnotro.Designer.Mechatronic.Design.DesignConstants;
using static Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.ExtrudeFactory;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public static class ProAssemblyExtensions
    {
        /// <summary>
        /// Only direct component features count, and only those carrying a non-empty
        /// MelnotroMCAD_Layer property; the sequence is lazy, so each enumeration walks the
        /// features again.
        /// </summary>
        public static IEnumerable<ProAssemblyComponent> GetCopperLayerComponents(this ProAssembly assembly)
        {
            var inspector = new AssemblyInspector(assembly);
            return inspector.GetFeatures()
                .Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT)
                .Select(ProAssemblyComponent.FromFeature)
                .Where(component => !string.IsNullOrEmpty(
                    component.GetStringProperty("MelnotroMCAD_Layer")));
        }

        /// <summary>
        /// Layers from the board part come first. A collaboration layer whose Name exactly matches
        /// one of them has its models appended to that layer, so the board part's name, thickness
        /// and platform id are kept. For example, if both the board part and a component define
        /// "Top", the result holds one "Top" with both model lists. With no outline part and
        /// collaboration off, the list is empty.
        /// </summary>
        public static List<BoardCopperLayer> GetCopperLayers(this ProAssembly assembly, bool enableCopperCollaboration)
        {
            // the shapes may be combined in an assembly, or as a part in the board outline assembly
            var layers = new List<BoardCopperLayer>();
            // Only the outline component is used here; the part itself is discarded.
            if (assembly.TryFindOutlinePart(out _, out var boardPart))
            {
                // get the main copper thicknesses for the board part
                layers.AddRange(BoardDecalLayeringFactory.RetriveAllCopperLayersFromBoardComponent(boardPart));
            }

            // if collaboration is enabled, add those layer as well or merge with the main copper layers
            if (enableCopperCollaboration)
            {
                var layerComponents = assembly.GetCopperLayerComponents();

                foreach (var component in layerComponents)
                {
                    // Components whose model is not a "CopperLayer" solid come back null and are
                    // skipped.
                    var copperLayer = ConvertLayerComponentToCopperLayer(component);
                    if (copperLayer == null)
                        continue;

                    // Only the first layer with the same case-sensitive name takes the merge.
                    var matchingLayer = layers.FirstOrDefault(l => l.Name == copperLayer.Name);
                    if (matchingLayer != null)
                    {
                        matchingLayer.Models.AddRange(copperLayer.Models);
                    }
                    else
                    {
                        // Add copper layer with no matching layer on Melnotro's copper layers stack
                        layers.Add(copperLayer);
                    }
                }
            }

            return layers;
        }

        /// <summary>
        /// Model metadata is read from the component's solid model, while layer name, id, thickness
        /// and regions are read from the component's own properties. Empty color or opacity text
        /// becomes null. Non-empty text is parsed with the invariant culture, so malformed text
        /// throws rather than being ignored.
        /// </summary>
        private static BoardCopperLayer ConvertLayerComponentToCopperLayer(
            ProAssemblyComponent assemblyComponent)
        {
            var asSolid = assemblyComponent.ComponentModel?.AsSolid();
            if (asSolid == null)
                return null;

            var partType = asSolid.GetModelStringProperty("MelnotroMCAD_PartType");
            if (partType != "CopperLayer")
                return null;

            var color = asSolid.GetModelStringProperty("MelnotroMCAD_LayerModelColor");
            var opacity = asSolid.GetModelStringProperty("MelnotroMCAD_LayerModelOpacity");

            var models = new List<Board3dBodyModelData>
            {
                new Board3dBodyModelData
                {
                    ModelDisplayName = asSolid.GetModelStringProperty("MelnotroMCAD_ModelDisplayName"),
                    ModelPartName = asSolid.GetModelStringProperty("MelnotroMCAD_ModelPartName"),
                    ModelIdOnServer = asSolid.GetModelStringProperty("MelnotroMCAD_ModelIDonServer"),
                    ModelFileHash = asSolid.GetModelStringProperty("MelnotroMCAD_HashData"),
                    ModelFileExtension = asSolid.GetModelStringProperty("MelnotroMCAD_ModelFileExt"),
                    Color = string.IsNullOrEmpty(color) ? null : Convert.ToUInt32(color, CultureInfo.InvariantCulture),
                    Opacity = string.IsNullOrEmpty(opacity) ? null : Convert.ToSingle(opacity, CultureInfo.InvariantCulture)
                }
            };

            var layerName = assemblyComponent.GetStringProperty("MelnotroMCAD_CopperLayerName");
            // If either property fails to parse, TryParse leaves 0 for the platform layer id or
            // thickness.
            int.TryParse(assemblyComponent.GetStringProperty("MelnotroMCAD_PlatformLayerId"), out var platformLayerId);
            int.TryParse(assemblyComponent.GetStringProperty("MelnotroMCAD_CopperThickness"), out var thickness);
            var copperRegions = assemblyComponent.GetStringProperty("MelnotroMCAD_CopperRegions");

            return new BoardCopperLayer(layerName, platformLayerId, thickness, copperRegions, models);
        }

        /// <summary>
        /// The components are collected into a list once, so the emptiness check and the loop use
        /// the same walk of the features.
        /// </summary>
        public static void SetSuppressionForTrueCopperLayers(this ProAssembly assembly, IUserActionsService userActionService, bool suppress)
        {
            var regen = false;
            var layerComponents = assembly.GetCopperLayerComponents().ToList();

            // When resuming and the assembly has no copper-layer components, copper visibility is
            // handed to the user actions service instead.
            if(!suppress && !layerComponents.Any())
                userActionService.ApplyCopperVisibility();

            foreach (var component in layerComponents)
            {
                regen = true;
                if (suppress)
                    component.Suppress((int)ProType.PRO_BODY);
                else component.Resume((int)ProType.PRO_BODY);
            }

            // The assembly is regenerated once at the end, and only when at least one component
            // was suppressed or resumed.
            if (regen)
                assembly.Regenerate();
        }

        /// <summary>
        /// There are two modes. When both IDs are non-empty, it looks for a copper-layer
        /// subassembly whose name starts with assemblyID that contains a copper-layer part whose
        /// name starts with partID; both matches ignore case and suppression is not checked.
        /// Otherwise, including when only one ID is given, it reports any copper-layer component
        /// with a solid model that is not suppressed.
        /// </summary>
        public static bool IsAnyTrueCopperLayerExistsAndNotSuppressed(this ProAssembly assembly, string assemblyID = "", string partID = "")
        {
            var copperLayerComponents = assembly.GetCopperLayerComponents();

            if (!string.IsNullOrEmpty(assemblyID) && !string.IsNullOrEmpty(partID))
            {
                foreach (var copperLayerComponent in copperLayerComponents)
                {
                    var subAssemblyComponent = copperLayerComponent.ComponentModel?.AsAssembly();
                    if (subAssemblyComponent != null && subAssemblyComponent.ModelName.StartsWith(assemblyID, StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (var subPartComponent in subAssemblyComponent.GetCopperLayerComponents())
                        {
                            var part = subPartComponent.ComponentModel?.AsPart();
                            if(part != null && part.ModelName.StartsWith(partID, StringComparison.OrdinalIgnoreCase))
                                return true;
                        }
                    }
                }
                // No matching subassembly and part were found, so the general check below is not
                // tried.
                return false;
            }

            foreach (var component in copperLayerComponents)
            {
                if (component.ComponentModel?.AsSolid() != null && !component.IsFeatureSupressed())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The features of the given part are checked, not those of the assembly. A null part gives
        /// false.
        /// </summary>
        public static bool IsAnyViaPresent(this ProAssembly assembly, ProPart part)
        {
            if (part == null)
                return false;
            var inspector = new AssemblyInspector(part);

            bool GetIsCutVia(ProFeature f)
            {
                return f.IsCutViaFeature();
            }

            return inspector.GetFeatures().Any(GetIsCutVia);
        }

        /// <summary>
        /// Returns null when the part has no preview indication feature.
        /// </summary>
        public static ProFeature GetPreviewIndicationFeature(this ProAssembly assembly, ProPart part)
        {
            var inspector = new AssemblyInspector(part);
            return inspector.GetFeatures().FirstOrDefault(f => f.IsPreviewIndicationFeature());
        }

        /// <summary>
        /// Handles only copper-layer components whose solid model name starts with InterLayerName.
        /// In each of them, it suppresses or resumes the sub-components whose MelnotroMCAD_Layer
        /// starts with CopperLayerPrefix followed by ViaLayerName.
        /// </summary>
        public static void SetSuppressionForViasCut(this ProAssembly assembly, bool suppress)
        {
            var updated = true;
            var regen = false;
            var layerComponents = assembly.GetCopperLayerComponents();

            foreach (var component in layerComponents)
            {
                var asSolid = component.ComponentModel?.AsSolid();
                if (asSolid == null || !asSolid.ModelName.StartsWith(InterLayerName, StringComparison.OrdinalIgnoreCase))
                    continue;

                var inspector = new AssemblyInspector(component.ComponentModel);

                bool filterComponent(ProAssemblyComponent c)
                {
                    return c.GetStringProperty("MelnotroMCAD_Layer").StartsWith(CopperLayerPrefix + ViaLayerName, StringComparison.OrdinalIgnoreCase);
                }

                var viasCutFeatures = inspector.GetFeatures()
                    .Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT)
                    .Select(ProAssemblyComponent.FromFeature)
                    .Where(filterComponent);

                foreach (var feature in viasCutFeatures)
                {
                    // Since updated stays true, regen becomes true as soon as one via component is
                    // visited.
                    regen |= updated;

                    if (suppress)
                        feature.Suppress((int)ProType.PRO_BODY);
                    else
                        feature.Resume((int)ProType.PRO_BODY);

                    // The inter-layer component is regenerated after each via change; the top
                    // assembly is regenerated once at the end.
                    component.Regenerate();
                }
            }

            if (regen)
                assembly.Regenerate();
        }

        /// <summary>
        /// Walks the direct component features in order and returns the first one whose model is a
        /// part flagged IsOutline. Both out values are null when none is found, even if earlier
        /// iterations assigned outlineComponent.
        /// </summary>
        public static bool TryFindOutlinePart(this ProAssembly rigidAssembly, out ProPart outlinePart, out ProAssemblyComponent outlineComponent)
        {
            var inspector = new AssemblyInspector(rigidAssembly);
            foreach (var asmFeature in inspector.GetFeatures())
            {
                if (asmFeature.FeatureType != (int) ProFeatureType.PRO_FEAT_COMPONENT)
                    continue;

                outlineComponent = ComponentFromFeature(asmFeature);
                var boardModel = outlineComponent?.ComponentModel;

                if (boardModel == null)
                    continue;
                
                outlinePart = boardModel.AsPart();
                if (outlinePart == null || !outlinePart.IsOutline)
                    continue;

                return true;
            }
            outlinePart = null;
            outlineComponent = null;
            return false;

            ProAssemblyComponent ComponentFromFeature(ProFeature feature)
            {
                // The component is built from the feature's owner handle, item type and id.
                return new ProAssemblyComponent(feature.Owner.Handle, feature.ModelItemType, feature.ModelItemId);
            }
        }

        /// <summary>
        /// modelIdPath holds one feature id per nesting level, as text, and must be non-empty,
        /// because First() throws on an empty list. Each level matches a component feature by id
        /// and then descends into its assembly with the remaining ids. Example: ["12","40"] finds
        /// feature 12, adds it to outputComponentsPath, then returns feature 40 from its assembly.
        /// The returned component itself is never added to the output.
        /// </summary>
        public static ProAssemblyComponent GetComponentByPath(this ProAssembly parentAssembly, List<string> modelIdPath,
            List<ProAssemblyComponent> outputComponentsPath)
        {
            var inspector = new AssemblyInspector(parentAssembly);
            foreach (var asmFeature in inspector.GetFeatures())
            {
                if (asmFeature.FeatureType != (int) ProFeatureType.PRO_FEAT_COMPONENT)
                    continue;
                if (asmFeature.ModelItemId.ToString() != modelIdPath.First())
                    continue;

                var currentComponent = ComponentFromFeature(asmFeature);
                if (currentComponent == null)
                    continue;

                if (modelIdPath.Count == 1)
                    return currentComponent;

                var nextAssembly = currentComponent.ComponentModel.AsAssembly();
                // A matching id whose model is not an assembly cannot be descended into, so the
                // search keeps scanning the other features.
                if (nextAssembly == null)
                    continue;

                outputComponentsPath.Add(currentComponent);

                // The recursive result is returned as is. A null from a deeper level ends the
                // search, and entries already added to outputComponentsPath stay there.
                return GetComponentByPath(nextAssembly, modelIdPath.Skip(1).ToList(), outputComponentsPath);
            }
            return null;

            ProAssemblyComponent ComponentFromFeature(ProFeature feature)
            {
                return new ProAssemblyComponent(feature.Owner.Handle, feature.ModelItemType, feature.ModelItemId);
            }
        }

        public static ProFeature FindFirstValidSplitAreaFeature(this ProPart part)
        {
            var inspector = new AssemblyInspector(part);
            // Takes the first fill feature that also passes IsFeatureCorrect, in feature order.
            return inspector.GetFeatures().FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.FEATTYPE_FILL && f.IsFeatureCorrect());
        }

        public static ProFeature FindSplitAreaFeature(this ProPart part, string splitAreaName)
        {
            var inspector = new AssemblyInspector(part);
            // Matches the fill feature's name exactly, including case.
            return inspector.GetFeatures().FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.FEATTYPE_FILL && f.ModelItemName == splitAreaName);
        }

        /// <summary>
        /// Multiregion boards are left unchanged. With collaboration off, decal images are rendered
        /// from downloaded models and DecalsVisible is set to "1". With collaboration on, the
        /// outline's original color is restored and DecalsVisible is set to "0".
        /// </summary>
        internal static void ApplyDecalsVisibility(this ProAssembly assembly, CreoSettingsService settingsService, IProjectService projectService, PartsLibrary partsLibrary, IBoardGeometryService boardGeometryService, IErrorHandlingService errorHandlingService)
        {
            var configurations = settingsService.ApplicationSpecificDesignDataConfiguration(projectService.CurrentProject) as CreoDesignDataConfiguration;

            var boardAssembly = new BoardAssembly(new BoardContext
            {
                Configuration = configurations,
                Assembly = assembly
            });

            if (boardAssembly.IsMultiregion)
                return;

            var context = new BoardContext
            {
                Configuration = configurations,
                Assembly = assembly,
                BoardOutlinePart = boardAssembly.BoardOutlinePart,
                BoardOutlineComponent = boardAssembly.BoardOutlineComponent
            };

            // The assembly is rebuilt so that its context carries the outline part and component
            // found by the first build.
            boardAssembly = new BoardAssembly(context);
            

            if(!settingsService.EnableCopperCollaboration)
            {
                // Apply logic for auto-downloaded decals
                var repositoryId = assembly.GetModelStringProperty("MelnotroMCAD_RepositoryId");
                // Without a repository id there is no downloaded models folder, so nothing is
                // rendered and the flag is left as it was.
                if (string.IsNullOrEmpty(repositoryId))
                    return;

                context.DownloadedModelsFolderPath = partsLibrary.GetDownloadedModelsFolder(repositoryId);

                var decalMaker =
                    new DecalImageMaker(new List<DesignChangeItemsViewModel>(), context,
                        assembly.GetCopperLayers(settingsService.EnableCopperCollaboration), false, errorHandlingService, settingsService);

                var boardRect = RegionHelper.GetBoardRect(boardAssembly.BoardOutlineExtrude, new GeometryTransformService(boardAssembly.BoardOutlinePart), boardGeometryService);
                decalMaker.ProcessSingleRegionDecalImages(boardRect, useExistingImages: false, forceUpdate: true);

                assembly.SetModelStringProperty("MelnotroMCAD_DecalsVisible", "1");
            }
            else
            {
                // Apply logic for copper collaboration decals

                // Get the board outline surface color
                Color BoardColor;
                // BoardColor is stored as an unsigned decimal RGB value. If it is missing or not
                // numeric, the method returns without changing the appearance or the flag.
                if (uint.TryParse(boardAssembly.BoardOutlinePart.GetModelStringProperty("BoardColor"), out var dec))
                    BoardColor = ColorUtils.GetColorFromRgb(dec);
                else
                    return;

                // Reset the color back to the original color without its transparency
                boardAssembly.BoardOutlineExtrude.SetFeatureAppearance(BoardColor);

                assembly.SetModelStringProperty("MelnotroMCAD_DecalsVisible", "0");
            }
        }

        /// <summary>
        /// Grows or shrinks the outline extrude by the collaboration copper and core thicknesses.
        /// MelnotroMCAD_ContainSolder records the current state so the change is applied only once
        /// in each direction.
        /// </summary>
        public static void ApplyBoardThicknessIncludesSolder(this ProAssembly assembly, bool includeSolder, IErrorHandlingService errorHandlingService)
        {
            if (!assembly.TryFindOutlinePart(out var outlinePart, out _))
            {
                errorHandlingService.Logger.Warn("Failed to retrieve board outline component and part, while applying board thickness.");
                return;
            }

            var inspector = new AssemblyInspector(outlinePart);
            var features = inspector.GetFeatures();

            if (features == null)
            {
                errorHandlingService.Logger.Warn("Failed to retrieve board part features, while applying board thickness.");
                return;
            }

            // The first protrusion feature is taken as the outline extrude, and the first sketcher
            // below as its sketch.
            var outlineExtrude = features.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_PROTRUSION);
            if (outlineExtrude == null)
            {
                errorHandlingService.Logger.Warn("Failed to retrieve board outline extrude, while applying board thickness.");
                return;
            }

            var sketcher = features.FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.FEATTYPE_SKETCHER);
            if (sketcher == null)
            {
                errorHandlingService.Logger.Warn("Failed to retrieve board part sketcher, while applying board thickness.");
                return;
            }

            var outlineParams = ExtrudeFactory.ExtractParameters(outlineExtrude);
            var transformService = new GeometryTransformService(outlinePart);
            // The extrude depths are converted from Creo units to board units, so the arithmetic
            // below works in board units.
            var boardZRange = new BoardZRange(outlineParams.DepthToValue, outlineParams.DepthFromValue).Convert(d => transformService.CreoToAd(d));

            var isSolderInsideAlready = outlinePart.GetModelStringProperty("MelnotroMCAD_ContainSolder") == "1";
            if (isSolderInsideAlready == includeSolder)
                return; // No need to change anything, it's already configured as desired

            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even value.
            var newDepthFromZ = Convert.ToInt32(boardZRange.ZBottom);
            var newThickness = Convert.ToInt32(boardZRange.Thickness);
            // Collaboration layers are always included here, whatever the setting.
            var copperLayers = assembly.GetCopperLayers(true);
            CopperLayerUtils.GetCollaborationLayersThickness(copperLayers, out var surfaceCopperThickness, out var layer_2Thickness, out var layer_3Thickness, out var coreThickness);

            // Example with ZBottom 0, thickness 1600, surface 35, layer 2 35, layer 3 35 and core
            // 100: including solder moves the bottom to -135 and the thickness to 1805. The board
            // then grows by 135 below and 70 above. Excluding solder reverses this exactly, as
            // long as the layer thicknesses have not changed.
            if (includeSolder)
            {
                newDepthFromZ -= (layer_3Thickness + coreThickness);
                newThickness += (surfaceCopperThickness + layer_2Thickness + layer_3Thickness + coreThickness);
            }
            else
            {
                newDepthFromZ += layer_3Thickness + coreThickness;
                newThickness -= (surfaceCopperThickness + layer_2Thickness + layer_3Thickness + coreThickness);
            }

            // The extrude is re-anchored on the FRONT surface, with a blind depth up to the new
            // top. Both values are converted back to Creo units.
            var modelItemByName = outlinePart.GetModelItemByName(ProType.PRO_SURFACE, "FRONT");
            var p = new Parameters
            {
                SketcherId = sketcher.ModelItemId,
                DepthFromType = ProDepthFromType.PRO_EXT_DEPTH_FROM_REF,
                DepthFromRefModelItem = modelItemByName,
                DepthFromValue = transformService.AdToCreo(newDepthFromZ),
                DepthToType = ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
                DepthToValue = transformService.AdToCreo(newDepthFromZ + newThickness),
                RemoveMaterial = false
            };

            ExtrudeFactory.UpdateExtrude(outlinePart, outlineExtrude, p);

            // The flag is written only after the extrude update, so the next call compares against
            // the applied state.
            outlinePart.SetModelStringProperty("MelnotroMCAD_ContainSolder", includeSolder ? "1" : "0");
        }

        /// <summary>
        /// Any previously stored cutout list is replaced as a whole.
        /// </summary>
        public static void SetRouteToolPathCutouts(this ProAssembly assembly, IEnumerable<BoardCutout> cutouts)
        {
            var cutoutsObject = BoardObjectSerialization.Serialize(cutouts.ToList());
            assembly.SetModelLongStringProperty("MelnotroMCAD_RTPCutouts", cutoutsObject);
        }

        /// <summary>
        /// Missing or blank storage yields an empty list. Every restored cutout is marked
        /// NotApplied.
        /// </summary>
        public static IEnumerable<BoardCutout> GetRouteToolPathCutouts(this ProAssembly assembly)
        {
            var value = assembly.GetModelLongStringProperty("MelnotroMCAD_RTPCutouts");
            if (string.IsNullOrWhiteSpace(value))
                return new List<BoardCutout>();
            var cutouts = BoardObjectSerialization.Deserialize<BoardCutout>(value);
            foreach (var cutout in cutouts)
            {
                cutout.NotApplied = true;
            }
            return cutouts;
        }
    }
}
