/*
 * Queries over an IDesignData: the usable Z span of the board or a region, the offsets of copper
 * collaboration layers, 3D body models for a variant, component types split by a height-based hide
 * rule, and the copper layers of a named region. Solder layers are recognized by IsMcadSolder. The
 * enumerating methods are iterators, so they read the design data only when enumerated.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class IDesignDataExtensions
    {
        /// <summary>
        /// A layer is solder on the requested side when its id marks a solder layer on that side;
        /// the exact names "Top Solder" and "Bottom Solder" count only for ids below 1.
        /// </summary>
        private static bool IsMcadSolder(int id, string name, bool top)
        {
            var isSolderAccordingToId = BoardCopperLayer.IsSolder(id) &&
                                        (top ? BoardCopperLayer.IsTopLayer(id) : BoardCopperLayer.IsBottomLayer(id));
            var isSolderAccordingName = name == (top ? "Top Solder" : "Bottom Solder");
            return isSolderAccordingToId || (id < 1 && isSolderAccordingName);
        }

        /// <summary>
        /// Starts from one of three spans: the whole board (thickness down to 0), the named
        /// region's span, or, when no name is given or found in a multi-region design, the span of
        /// the first region marked IsLocked3d. It then lowers the top by the top solder thickness
        /// and raises the bottom by the bottom solder thickness. Example: 1.6 to 0 with 0.02 solder
        /// on each side yields 1.58 to 0.02.
        /// </summary>
        public static BoardZRange GetBoardRegionZRange(this IDesignData designData, string boardRegionName = null)
        {
            var zRange = new BoardZRange(designData.BoardThickness, 0);
            var regionContainsTopSolder = true;
            var regionContainsBottomSolder = true;
            BoardRegion region = null;

            if (boardRegionName != null
                && designData.BoardRegions != null
                && designData.BoardRegions.TryGetValue(boardRegionName, out region))
            {
                zRange = new BoardZRange(region.RegionLayerZTop, region.RegionLayerZBottom);
                // A region with no layer list is treated as containing both solder layers.
                var hasRegionLayers = region.Layers?.Any() ?? false;
                regionContainsTopSolder =
                    hasRegionLayers ? region.Layers.Any(l => IsMcadSolder(l.PlatformLayerID, l.Name, true)) : true;
                regionContainsBottomSolder =
                    hasRegionLayers ? region.Layers.Any(l => IsMcadSolder(l.PlatformLayerID, l.Name, false)) : true;
            }
            else if (MultiRegionUtilities.IsMultiRegion(designData))
            {
                var lockedRegion = designData.BoardRegions?.Values.FirstOrDefault(r => r.IsLocked3d);
                if (lockedRegion != null)
                {
                    zRange = new BoardZRange(lockedRegion.RegionLayerZTop, lockedRegion.RegionLayerZBottom);

                    var hasRegionLayers = lockedRegion.Layers?.Any() ?? false;
                    regionContainsTopSolder = hasRegionLayers
                        ? lockedRegion.Layers.Any(l => IsMcadSolder(l.PlatformLayerID, l.Name, true))
                        : true;
                    regionContainsBottomSolder = hasRegionLayers
                        ? lockedRegion.Layers.Any(l => IsMcadSolder(l.PlatformLayerID, l.Name, false))
                        : true;
                }
            }

            double topPlacement;
            double bottomPlacement;

            // RF20 designs prefer a solder layer from the named region's own layers. region is
            // still null when the span came from a locked region, so that case and an unnamed call
            // fall back to the design's copper layers. With no matching layer the placement is 0.
            if (designData.IsRF20Design)
            {
                var topSolderLayer =
                    region?.Layers?.FirstOrDefault(l =>
                        regionContainsTopSolder && IsMcadSolder(l.PlatformLayerID, l.Name, true));
                if (topSolderLayer != null)
                {
                    topPlacement = topSolderLayer.Thickness;
                }
                else
                {
                    topPlacement = designData.CopperLayers?.FirstOrDefault(l =>
                        regionContainsTopSolder && IsMcadSolder(l.PlatformLayerID, l.Name, true))?.Thickness ?? 0.0;
                }

                var bottomSolderLayer =
                    region?.Layers?.FirstOrDefault(l =>
                        regionContainsBottomSolder && IsMcadSolder(l.PlatformLayerID, l.Name, false));
                if (bottomSolderLayer != null)
                {
                    bottomPlacement = bottomSolderLayer.Thickness;
                }
                else
                {
                    bottomPlacement = designData.CopperLayers?.FirstOrDefault(l =>
                        regionContainsBottomSolder && IsMcadSolder(l.PlatformLayerID, l.Name, false))?.Thickness ?? 0.0;
                }
            }
            else
            {
                // When the region lacks a solder layer, its flag in the lambda rejects every
                // layer, so that side's placement is 0.
                topPlacement = designData.CopperLayers?.FirstOrDefault(l =>
                    regionContainsTopSolder && IsMcadSolder(l.PlatformLayerID, l.Name, true))?.Thickness ?? 0.0;

                bottomPlacement = designData.CopperLayers?.FirstOrDefault(l =>
                        regionContainsBottomSolder && IsMcadSolder(l.PlatformLayerID, l.Name, false))?.Thickness ??
                    0.0;
            }

            var zTop = zRange.ZTop - topPlacement;
            var zBottom = zRange.ZBottom + bottomPlacement;
            return new BoardZRange(zTop, zBottom);
        }

        /// <summary>
        /// (Generic contracts programming) This extension method block calculates total offset of every copper layers from
        /// the board design.
        /// </summary>
        /// <param name="data"></param>
        /// <returns>Offset associated with Layer Name as key</returns>
        public static Dictionary<string, int> CalculateCopperLayersOffset(this IDesignData data)
        {
            var layerNameVsLayerOffset = new Dictionary<string, int>();
            var i = 0;
            // offset starts at the total stack thickness and loses each layer's thickness before
            // that layer is recorded, so each value is the summed thickness of the layers after
            // it. Example: thicknesses 10, 20 and 30 give 50, 30 and 0. i follows the foreach
            // position to index the same layer.
            var offset = data.BoardLayers.Sum(x => x.Thickness);
            foreach (var layer in data.BoardLayers)
            {
                offset -= data.BoardLayers[i].Thickness;
                i++;
                // Only names matching a copper layer flagged as a collaboration layer are
                // recorded; the first name match is used, and a repeated name keeps the last
                // offset.
                var board3dLayer = data.CopperLayers.FirstOrDefault(l => l.Name == layer.Name);
                if (board3dLayer?.IsCopperCollaborationLayer() == true)
                {
                    layerNameVsLayerOffset[board3dLayer.Name] = offset;
                }
            }

            return layerNameVsLayerOffset;
        }

        public static IEnumerable<Board3dBodyModelData> GetAll3dBodyModelsForVariantId(this IDesignData designData,
            string variantId, double minimalHeight = 0)
        {
            // Without a variant, the whole-design query is used. With one, each component type
            // with a body at least minimalHeight tall yields its model once, provided any of its
            // components is not a free 3D body. Every copper layer model follows, unfiltered by
            // height.
            if (string.IsNullOrEmpty(variantId))
            {
                foreach (var model in designData.GetAll3dBodyModels(minimalHeight, false))
                {
                    yield return model;
                }
            }
            else
            {
                var componentTypes = designData.GetComponentTypesForBoardVariant(variantId, out _)
                    .Where(ct => ct.BodyShape != null && ct.BodyShape.Height >= minimalHeight);

                foreach (var componentType in componentTypes)
                {
                    if (componentType.Components.Any(c => !c.IsFree3DBody))
                    {
                        yield return componentType.BodyShape.ModelData;
                    }
                }

                foreach (var copperModelData in GetAllCopper3dBodyModels(designData))
                {
                    yield return copperModelData;
                }
            }
        }

        public static IEnumerable<Board3dBodyModelData> GetAllCopper3dBodyModels(this IDesignData designData)
        {
            // Yields nothing when CopperLayers is null and skips layers without a model list.
            if (designData.CopperLayers != null)
            {
                foreach (var layer in designData.CopperLayers.Where(x => x.Models != null))
                {
                    foreach (var model in layer.Models)
                    {
                        yield return model;
                    }
                }
            }
        }

        /// <summary>
        /// This method and GetComponentTypesNotPassingByHeight apply the same hide test with
        /// opposite sense, splitting ComponentTypes in two; the filter runs lazily, so settings are
        /// read when the result is enumerated.
        /// </summary>
        public static IEnumerable<BoardComponentType> GetComponentTypesPassingByHeight(this IDesignData designData,
            ISettingsService settingsService,
            IMeasurementUnitsService measurementUnitsService)
        {
            return designData.ComponentTypes.Where(type =>
                !Utilities.BoardComponentTypeUtils.IsComponentTypeToBeHidden(type, settingsService, measurementUnitsService));
        }

        public static IEnumerable<BoardComponentType> GetComponentTypesNotPassingByHeight(this IDesignData designData,
            ISettingsService settingsService,
            IMeasurementUnitsService measurementUnitsService)
        {
            return designData.ComponentTypes.Where(type =>
                Utilities.BoardComponentTypeUtils.IsComponentTypeToBeHidden(type, settingsService, measurementUnitsService));
        }

        public static IEnumerable<BoardCopperLayer> GetCopperLayersByRegion(this IDesignData designData,
            string regionName)
        {
            // A null design, no regions, an unknown region name or a region without layers all
            // yield an empty sequence.
            if (designData != null)
            {
                if (designData.BoardRegions == null)
                {
                    yield break;
                }

                // Region names match case-insensitively by linear scan; a miss returns the default
                // pair, whose null Value ends the iteration below.
                var boardRegion = designData.BoardRegions.FirstOrDefault(pair => pair.Key.Equals(regionName, System.StringComparison.OrdinalIgnoreCase));
                if (boardRegion.Value?.Layers == null)
                {
                    yield break;
                }

                foreach (var regionBoardLayer in boardRegion.Value.Layers)
                {
                    // Each region layer maps to the design copper layer with the same platform id
                    // and exact name; region layers without such a match are skipped.
                    var boardCopperLayer = designData.CopperLayers.FirstOrDefault(layer =>
                        layer.PlatformLayerID == regionBoardLayer.PlatformLayerID &&
                        layer.Name == regionBoardLayer.Name);

                    if (boardCopperLayer != null)
                    {
                        yield return boardCopperLayer;
                    }
                }
            }
        }

        /// <summary>
        /// The RF20 flag counts only for multi-region designs; a null design returns false.
        /// </summary>
        public static bool IsRf20Model(this IDesignData designData)
        {
            if (designData == null || !MultiRegionUtilities.IsMultiRegion(designData))
            {
                return false;
            }

            return designData.IsRF20Design;
        }
    }
}
