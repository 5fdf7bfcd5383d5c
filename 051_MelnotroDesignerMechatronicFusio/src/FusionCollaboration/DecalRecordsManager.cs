/*
 * Keeps per-layer decal and layer parameters in step between design data and the attributes stored
 * on a board component. The constructor sorts the incoming change items into added and removed
 * lists and loads the records already stored on the board into decalParams, keyed by platform
 * layer id. ProcessDecals then drops records whose layer or model matches a removed item and adds
 * records for the current copper layers. It writes every record into the top, bottom or non-decal
 * attribute group and stores the joined key list, which ExtractLayersInfoFromBoard later reads
 * back.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.FusionAddIn.Enums;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration
{
    /// <summary>
    /// One instance holds the record set built in its constructor, and ProcessDecals edits that set
    /// before writing it back, so a single instance reflects the board attributes as they were when
    /// it was created.
    /// </summary>
    public class DecalRecordsManager
    {
        /// <summary>
        /// Flat copy of everything written per layer; being a struct, the dictionary holds copies,
        /// so an edited local value only takes effect when it is assigned back into decalParams.
        /// </summary>
        private struct LayerParams
        {
            public string PngFileName;
            public DecalImageType ImageType;

            public string ModelDisplayName;
            public string ModelPartName;
            public string ModelIdOnServer;
            public string ModelFileHash;
            public string ModelFilePath;

            public string LayerName;
            public int PlatformLayerId;
            public int LayerThickness;
            public string LayerCopperRegions;

            /// <summary>
            /// Null when a record is built without a model; WriteLayerParamsToBoard then stores an
            /// empty string, which ExtractLayersInfoFromBoard parses back as 0.
            /// </summary>
            public uint? Color;
            public float? Opacity;
        }

        private readonly FusionComponent boardComponent;
        /// <summary>
        /// Keyed by PlatformLayerId, so each layer has at most one record; the keys also become the
        /// stored LayerIndices list.
        /// </summary>
        private Dictionary<int, LayerParams> decalParams = new Dictionary<int, LayerParams>();
        private readonly IErrorHandlingService errorHandlingService;

        /// <summary>
        /// The list of all DesignChangeItems which correspond to the new added CopperLayers.
        /// </summary>
        private readonly List<DesignChangeItem> addedLayerItems;
        
        /// <summary>
        /// The list of all DesignChangeItems which correspond to the new removed CopperLayers.
        /// </summary>
        private readonly List<DesignChangeItem> removedLayerItems;

        /// <summary>
        /// Ids in this set or the bottom set pick the top or bottom attribute group, and reading
        /// back marks their model with a ".png" extension.
        /// </summary>
        private static readonly HashSet<int> topDecalIndices = new HashSet<int>
        {
            (int)BoardLayers.TopLayer, (int)BoardLayers.TopOverlay, (int)BoardLayers.TopPaste, (int)BoardLayers.TopSolder
        };

        private static readonly HashSet<int> bottomDecalIndices = new HashSet<int>
        {
            (int)BoardLayers.BottomLayer, (int)BoardLayers.BottomOverlay, (int)BoardLayers.BottomPaste, (int)BoardLayers.BottomSolder
        };

        /// <summary>
        /// `changes` must not be null, since both filters enumerate it; boardComponent is assigned
        /// first because CollectLayersInfo reads the board's attributes.
        /// </summary>
        public DecalRecordsManager(IDesignData designData, IList<DesignChangeItemsViewModel> changes, FusionComponent boardComponent, IErrorHandlingService errorHandlingService)
        {
            this.boardComponent = boardComponent;
            this.errorHandlingService = errorHandlingService;
            addedLayerItems = FindAddedLayerItems(changes);
            removedLayerItems = FindRemovedLayerItems(changes);
            CollectLayersInfo(designData);
        }

        public void ProcessDecals(IDesignData boardData, bool forceUpdate)
        {
            // With no relevant change items and no force flag, the board attributes are left
            // untouched.
            if (!addedLayerItems.Any() && !removedLayerItems.Any() && !forceUpdate)
            {
                return;
            }

            // This runs on the records loaded at construction, so only layers named in the stored
            // index list can be removed.
            RemoveDecalsInfo(boardComponent);

            var discoveredCopperLayers = boardData?.CopperLayers;
            // When there are no copper layers, removals stay in memory only, because nothing below
            // is written.
            if (discoveredCopperLayers == null) { return; }
            
            // Each layer either replaces its record or, when it has decal models but none matches
            // an added item, keeps the record it already had.
            foreach (var layer in discoveredCopperLayers)
            {
                AddDecalInfo(layer);
            }

            // Every record is rewritten, including the unchanged ones carried over from
            // construction.
            foreach (var kvp in decalParams)
            {
                WriteLayerParamsToBoard(boardComponent, kvp.Value);
            }

            // For example, keys 3 and 7 give "3_7"; the list is always stored in the non-decal
            // group, whatever groups the layers use.
            string newDecalLayerIndices = string.Join("_", decalParams.Keys);
            AttributesHelper.SetAttribute(boardComponent, AttributesHelper.MelnotroNonDecalLayersAttributesGroupName, AttributesHelper.LayerIndices, newDecalLayerIndices);
        }

        /// <summary>
        /// Rebuilds copper layers from the stored attributes and gives each layer exactly one model
        /// record built from its stored fields.
        /// </summary>
        public static List<BoardCopperLayer> ExtractLayersInfoFromBoard(FusionComponent boardComponent, IDesignData designData = null)
        {
            List<BoardCopperLayer> melnotroBoardCopperLayers = new List<BoardCopperLayer>();
            string layersString = AttributesHelper.GetAttributeValue(boardComponent, AttributesHelper.MelnotroNonDecalLayersAttributesGroupName, AttributesHelper.LayerIndices);
            // With no stored index list, the design data's copper layers are used instead, when
            // design data is given.
            if (string.IsNullOrEmpty(layersString) && designData is not null)
            {
                melnotroBoardCopperLayers = designData.CopperLayers;
            }

            if (string.IsNullOrEmpty(layersString))
            {
                // With neither stored indices nor design data, the result is an empty list.
                return melnotroBoardCopperLayers;
            }

            // int.Parse throws on any segment that is not a number, including the empty segment in
            // "3__7".
            int[] indices = layersString.Split('_').Select(int.Parse).ToArray();
            foreach (int id in indices)
            {
                string idSuffix = "_" + id;
                string groupName = GetAttributesGroupForLayer(id);
                bool isDecal = topDecalIndices.Contains(id) || bottomDecalIndices.Contains(id);

                // A missing or unparsable value leaves 0 rather than null, so absent color and
                // opacity read back as 0.
                uint.TryParse(AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.LayerParameterColor + idSuffix), out uint colorValue);
                float.TryParse(AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.LayerParameterOpacity + idSuffix), out float opacityValue);

                var models = new List<Board3dBodyModelData>
                {
                    new Board3dBodyModelData
                    {
                        ModelDisplayName = AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.ImageParameterDisplayName + idSuffix),
                        ModelPartName = AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.ImageParameterPartName + idSuffix),
                        ModelIdOnServer = AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.ImageParameterIdOnServer + idSuffix),
                        ModelFileHash = AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.ImageParameterFileHash + idSuffix),
                        Color = colorValue,
                        Opacity = opacityValue,
                        ModelFilePath = AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.ImageParameterFilePath + idSuffix),
                        ModelFileExtension = isDecal ? ".png" : string.Empty,
                    }
                };

                string name = AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.LayerParameterName + idSuffix);
                int.TryParse(AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.LayerParameterPlatformLayerId + idSuffix), out int melnotroIndex);
                int.TryParse(AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.LayerParameterThickness + idSuffix), out int thickness);
                string copperRegions = AttributesHelper.GetAttributeValue(boardComponent, groupName, AttributesHelper.LayerParameterCopperRegions + idSuffix);
                var item = new BoardCopperLayer(name, melnotroIndex, thickness, copperRegions, models);
                melnotroBoardCopperLayers.Add(item);
            }

            return melnotroBoardCopperLayers;
        }

        /// <summary>
        /// Reading and writing both go through this, so a layer's attributes are always looked up
        /// in the group they were stored in.
        /// </summary>
        private static string GetAttributesGroupForLayer(int id)
        {
            if (topDecalIndices.Contains(id))
            {
                return AttributesHelper.MelnotroTopLayersAttributesGroupName;
            }

            if (bottomDecalIndices.Contains(id))
            {
                return AttributesHelper.MelnotroBottomLayersAttributesGroupName;
            }

            return AttributesHelper.MelnotroNonDecalLayersAttributesGroupName;
        }

        /// <summary>
        /// Keeps every change type except ClearAll, but only for copper layer, layer image and
        /// layer model objects.
        /// </summary>
        private List<DesignChangeItem> FindAddedLayerItems(IList<DesignChangeItemsViewModel> changes)
        {
            List<DesignChangeItem> result = new List<DesignChangeItem>();
            foreach (var change in changes)
            {
                var filteredChanges = change.Changes.Where(x => x.ChangeType != DataChangeType.ClearAll
                                                                && (x.ObjectType == DataChangeObjectType.CopperLayer
                                                                    || x.ObjectType == DataChangeObjectType.BoardLayerImage
                                                                    || x.ObjectType == DataChangeObjectType.BoardLayerModel));
                result.AddRange(filteredChanges);
            }
            return result;
        }

        private List<DesignChangeItem> FindRemovedLayerItems(IList<DesignChangeItemsViewModel> changes)
        {
            List<DesignChangeItem> result = new List<DesignChangeItem>();
            foreach (var change in changes)
            {
                // Removed items cover every change type except Modified, and only copper layer,
                // image or model objects.
                var filteredChanges = change.Changes.Where(x => x.ChangeType != DataChangeType.Modified
                                                                && (x.ObjectType == DataChangeObjectType.CopperLayer
                                                                    || x.ObjectType == DataChangeObjectType.BoardLayerImage
                                                                    || x.ObjectType == DataChangeObjectType.BoardLayerModel));
                result.AddRange(filteredChanges);
            }
            return result;
        }

        /// <summary>
        /// Only layers that have a model passing IsDecalModel get a record here; the others are
        /// skipped.
        /// </summary>
        private void CollectLayersInfo(IDesignData designData)
        {
            if (decalParams.Any())
            {
                decalParams.Clear();
            }

            List<BoardCopperLayer> melnotroBoardCopperLayers = ExtractLayersInfoFromBoard(boardComponent, designData);
            foreach (var boardLayer in melnotroBoardCopperLayers)
            {
                // Only the first decal model of a layer is kept.
                var model = boardLayer.Models.FirstOrDefault(x => x.IsDecalModel());
                if (model is null) { continue; }

                LayerParams layerParams = new LayerParams
                {
                    PngFileName = model.ModelFilePath,
                    ModelDisplayName = model.ModelDisplayName,
                    ModelPartName = model.ModelPartName,
                    ModelIdOnServer = model.ModelIdOnServer,
                    ModelFileHash = model.ModelFileHash,
                    ModelFilePath = model.ModelFilePath,

                    Color = model.Color,
                    Opacity = model.Opacity,

                    LayerName = boardLayer.Name,
                    PlatformLayerId = boardLayer.PlatformLayerID,
                    LayerThickness = boardLayer.Thickness,
                    LayerCopperRegions = boardLayer.CopperRegions,
                    ImageType = GetLayerImageType(boardLayer),
                };

                // A later layer with the same platform id overwrites the earlier record.
                decalParams[boardLayer.PlatformLayerID] = layerParams;
            }
        }

        /// <summary>
        /// The ids come from the stored attribute, not from the decalParams keys; the parameter
        /// shadows the field of the same name.
        /// </summary>
        private void RemoveDecalsInfo(FusionComponent boardComponent)
        {
            string indices = AttributesHelper.GetAttributeValue(boardComponent, AttributesHelper.MelnotroNonDecalLayersAttributesGroupName, AttributesHelper.LayerIndices);
            if (!string.IsNullOrEmpty(indices))
            {
                IEnumerable<int> layerIdsToRemove = indices.Split('_').Select(int.Parse);
                UpdateDecalParamsWithRemovedItems(layerIdsToRemove);
            }
        }

        /// <summary>
        /// A record is dropped when a removed item names its model display name as an image or
        /// model, or its layer name as a copper layer. For example, a record with LayerName "Top"
        /// and a removed CopperLayer item designated "Top" is dropped.
        /// </summary>
        private void UpdateDecalParamsWithRemovedItems(IEnumerable<int> layerIdsToRemove)
        {
            foreach (var id in layerIdsToRemove)
            {
                if (decalParams.ContainsKey(id) && removedLayerItems.FirstOrDefault(x => (x.ObjectDesignator == decalParams[id].ModelDisplayName && (x.ObjectType == DataChangeObjectType.BoardLayerImage || x.ObjectType == DataChangeObjectType.BoardLayerModel))
                                                                                       || (x.ObjectDesignator == decalParams[id].LayerName && x.ObjectType == DataChangeObjectType.CopperLayer)) != null)
                {
                    decalParams.Remove(id);
                }
            }
        }

        private void AddDecalInfo(BoardCopperLayer layer)
        {
            // The logger scope is opened before the null check, so it covers every return path and
            // is disposed when the method exits.
            using var scopedLogger = new ScopesLogger(errorHandlingService);
            if (layer == null) { return; }

            var decalModels = layer.Models.Where(x => x.IsDecalModel());
            // A layer without decal models always gets a record with empty model fields, replacing
            // any earlier record for that id.
            if (!decalModels.Any())
            {
                var layerParams = CreateLayerParams(layer);
                decalParams[layer.PlatformLayerID] = layerParams;
                return;
            }

            foreach (var model in decalModels)
            {
                // A model counts as changed when an added image item carries its display name, or
                // when an added copper layer item names the layer.
                bool hasChanges = addedLayerItems.FirstOrDefault(x => x.ObjectDesignator == model.ModelDisplayName && x.ObjectType == DataChangeObjectType.BoardLayerImage) != null
                                  || addedLayerItems.Any(x => x.ObjectType == DataChangeObjectType.CopperLayer && x.ObjectDesignator == layer.Name);
                if (!hasChanges)
                {
                    continue;
                }

                var layerParams = CreateLayerParams(layer, model);
                // When several changed decal models sit on one layer, the last one enumerated
                // wins, because all of them share the layer id key.
                decalParams[layer.PlatformLayerID] = layerParams;
            }
        }

        /// <summary>
        /// Without a model, the model fields stay null and Color and Opacity stay without a value.
        /// </summary>
        private LayerParams CreateLayerParams(BoardCopperLayer layer, Board3dBodyModelData model = null)
        {
            LayerParams layerParams = new LayerParams
            {
                LayerName = layer.Name,
                PlatformLayerId = layer.PlatformLayerID,
                LayerThickness = layer.Thickness,
                LayerCopperRegions = layer.CopperRegions,
                ImageType = GetLayerImageType(layer),
            };

            if (model != null)
            {
                layerParams.ModelDisplayName = model.ModelDisplayName;
                layerParams.ModelPartName = model.ModelPartName;
                layerParams.ModelIdOnServer = model.ModelIdOnServer;
                layerParams.ModelFileHash = model.ModelFileHash;
                layerParams.ModelFilePath = model.ModelFilePath;
                layerParams.Color = model.Color;
                layerParams.Opacity = model.Opacity;
            }

            return layerParams;
        }

        /// <summary>
        /// The checks run in order: true copper first, then solder, then the two overlay ids; any
        /// other layer falls through to Paste.
        /// </summary>
        private DecalImageType GetLayerImageType(BoardCopperLayer layer)
        {
            if (layer.IsTrueCopper())
            {
                return DecalImageType.Base;
            }
            else if (layer.IsSolder())
            {
                return DecalImageType.Solder;
            }
            else if (layer.PlatformLayerID == (int)BoardLayers.TopOverlay || layer.PlatformLayerID == (int)BoardLayers.BottomOverlay)
            {
                return DecalImageType.Overlay;
            }
            return DecalImageType.Paste;
        }

        /// <summary>
        /// All updates go into the fetched collection, which is stored back with one
        /// SetAttributeCollection call at the end.
        /// </summary>
        private void WriteLayerParamsToBoard(FusionComponent boardComponent, LayerParams layerParams)
        {
            var id = "_" + layerParams.PlatformLayerId;
            string groupName = GetAttributesGroupForLayer(layerParams.PlatformLayerId);

            var collection = AttributesHelper.GetAttributesCollection(boardComponent);
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.ImageParameterDisplayName + id, layerParams.ModelDisplayName);
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.ImageParameterPartName + id, layerParams.ModelPartName);
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.ImageParameterIdOnServer + id, layerParams.ModelIdOnServer);
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.ImageParameterFileHash + id, layerParams.ModelFileHash);
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.ImageParameterFilePath + id, layerParams.ModelFilePath);

            // The layer name is written under both the designator key and the name key.
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.LayerParameterDesignator + id, layerParams.LayerName);
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.LayerParameterName + id, layerParams.LayerName);
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.LayerParameterPlatformLayerId + id, layerParams.PlatformLayerId.ToString());
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.LayerParameterThickness + id, layerParams.LayerThickness.ToString());
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.LayerParameterCopperRegions + id, layerParams.LayerCopperRegions);

            // A nullable without a value gives an empty string here, and the number formats with
            // the current culture, the same culture float.TryParse uses when reading back.
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.LayerParameterColor + id, layerParams.Color.ToString());
            collection.AddOrUpdateAttribute(groupName, AttributesHelper.LayerParameterOpacity + id, layerParams.Opacity.ToString());

            AttributesHelper.SetAttributeCollection(boardComponent, collection);
        }
    }
}
