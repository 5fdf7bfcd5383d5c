using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// Creates the layer-info CREO object parameters for board models.
    /// </summary>
    public static class BoardDecalLayeringFactory
    {
        /// <summary>
        /// Adds the layer info to the specified <paramref name="assemblyComponent"/> as Creo object parameters.
        /// </summary>
        /// <param name="assemblyComponent">The board component we want to update.</param>
        /// <param name="layer">The copper layer.</param>
        /// <param name="model">The body model data (can be <see langword="null"/> for non-decal layers).</param>
        /// <param name="fileExtension">The model file extension (e.g. ".PRT"). Only required if <paramref name="model"/> is supplied.</param>
        public static void AddOrUpdateLayerInfoToBoardComponent(
            ProAssemblyComponent assemblyComponent, BoardCopperLayer layer, Board3dBodyModelData model, string fileExtension = null)
        {
            if (assemblyComponent == null)
                return;

            // Values are stored under the layer's PlatformLayerID, but they are read back by the
            // indexes from GetIndexes, so this id must appear in TopLayers, BottomLayers or the
            // stored non-decal list to be found again.
            var paramNameSuffix = "_" + layer.PlatformLayerID;

            // Every value goes through this helper so that the same name shortening is used when
            // reading; 80 is passed as the value length to the property setter.
            void setProperty(string name, string value) =>
                DocumentProperties.SetStringProperty(assemblyComponent, GetCreoPropertyName(name, paramNameSuffix), value, 80);

            // Both names hold the same value; "MelnotroMCAD_Layer" is the one the reader checks to
            // tell whether a layer still exists.
            setProperty("MelnotroMCAD_Layer", layer.Name);
            setProperty("MelnotroMCAD_CopperLayerName", layer.Name);
            setProperty("MelnotroMCAD_PlatformLayerId", layer.PlatformLayerID.ToString());
            setProperty("MelnotroMCAD_CopperThickness", layer.Thickness.ToString());
            setProperty("MelnotroMCAD_CopperRegions", layer.CopperRegions);

            if (model != null)
            {
                setProperty("MelnotroMCAD_ModelDisplayName", model.ModelDisplayName);
                setProperty("MelnotroMCAD_ModelPartName", model.ModelPartName);
                setProperty("MelnotroMCAD_ModelIDonServer", model.ModelIdOnServer);
                setProperty("MelnotroMCAD_HashData", model.ModelFileHash);
                // A missing extension is stored as an empty string, so the parameter exists
                // whenever model data was given.
                setProperty("MelnotroMCAD_ModelFileExt", string.IsNullOrEmpty(fileExtension) ? string.Empty : fileExtension);
                // Color and opacity are written only when they have values; on read, an empty
                // value turns back into null.
                if (model.Color.HasValue)
                    setProperty("MelnotroMCAD_LayerModelColor", model.Color.Value.ToString(CultureInfo.InvariantCulture));
                if (model.Opacity.HasValue)
                    setProperty("MelnotroMCAD_LayerModelOpacity", model.Opacity.Value.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Retrieves the list of all copper layers from the given board component, as stored on it.
        /// </summary>
        /// <param name="boardComponent">The component where the layer and decals are stored on.</param>
        public static List<BoardCopperLayer> RetriveAllCopperLayersFromBoardComponent(this ProAssemblyComponent boardComponent)
        {
            var copperLayers = new List<BoardCopperLayer>();

            if (boardComponent != null)
            {
                // Results come in this order: top, bottom, then the layers from the non-decal
                // list. An index in more than one set yields the layer more than once.
                copperLayers.AddRange(RetrieveCopperLayersFromBoardComponent(boardComponent, true));
                copperLayers.AddRange(RetrieveCopperLayersFromBoardComponent(boardComponent, false));
                copperLayers.AddRange(RetrieveCopperLayersFromBoardComponent(boardComponent, null));
            }
            return copperLayers;
        }

        private static List<BoardCopperLayer> RetrieveCopperLayersFromBoardComponent(ProAssemblyComponent boardComponent, bool? isTop)
        {
            var copperLayers = new List<BoardCopperLayer>();
            if (boardComponent == null)
                return copperLayers;

            var indexes = GetIndexes(boardComponent, isTop);
            if (indexes == null)
                return copperLayers;

            foreach (var i in indexes)
            {
                var suffix = CreateSuffix(i);
                var layerName = DocumentProperties.GetLongStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_Layer", suffix));
                // A removed layer has no "MelnotroMCAD_Layer" value, so an empty result marks an
                // index to skip.
                if (string.IsNullOrEmpty(layerName))//deleted layer, skip
                    continue;

                var color = DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_LayerModelColor", suffix));
                var opacity = DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_LayerModelOpacity", suffix));
                // There is always one model entry, even for non-decal layers; its fields then hold
                // whatever the getter returns for missing parameters.
                var model3dData = new List<Board3dBodyModelData>
                {
                    new Board3dBodyModelData
                    {
                        ModelDisplayName = DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_ModelDisplayName", suffix)),
                        ModelPartName = DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_ModelPartName", suffix)),
                        ModelIdOnServer = DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_ModelIDonServer", suffix)),
                        ModelFileHash = DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_HashData", suffix)),
                        ModelFileExtension = DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_ModelFileExt", suffix)),
                        Color = string.IsNullOrEmpty(color) ? null : Convert.ToUInt32(color),
                        Opacity = string.IsNullOrEmpty(opacity) ? null : Convert.ToSingle(opacity, CultureInfo.InvariantCulture),
                    }
                };

                var name = DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_CopperLayerName", suffix));
                // If parsing fails, TryParse leaves the id and thickness as 0 rather than
                // throwing.
                int.TryParse(DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_PlatformLayerId", suffix)), out var platformLayerId);
                int.TryParse(DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_CopperThickness", suffix)), out var thickness);

                var copperRegions = DocumentProperties.GetStringProperty(boardComponent, GetCreoPropertyName("MelnotroMCAD_CopperRegions", suffix));

                var layer = new BoardCopperLayer(name, platformLayerId, thickness, copperRegions, model3dData);
                copperLayers.Add(layer);
            }

            return copperLayers;
        }

        /// <summary>
        /// Removes a group of copper layers from the board component.
        /// WARNING: this does not remove the layers, it adjusts the meta-data.
        /// </summary>
        /// <param name="boardComponent">The CREO board component.</param>
        /// <param name="isTop">Whether it targets top, bottom or all layers.</param>
        public static void RemoveCopperLayersInfo(this ProAssemblyComponent boardComponent, bool? isTop)
        {
            var indexes = GetIndexes(boardComponent, isTop);
            if (indexes == null)
                return;

            foreach (var id in indexes)
                RemoveLayerInfo(boardComponent, id);

            // This runs after the per-layer removal because, for the non-decal case, the list
            // property it deletes is the source of the indexes used above.
            if (!isTop.HasValue)
                DocumentProperties.DeleteStringProperty(boardComponent, "MelnotroMCAD_LayerNonDecalsList");
            else
                DocumentProperties.DeleteStringProperty(boardComponent, isTop.Value ? "MelnotroMCAD_DecalImageTop" : "MelnotroMCAD_DecalImageBottom");
        }

        /// <summary>
        /// Removes the copper layer information with the specified index from the board.
        /// WARNING: this does not remove the layer, it adjusts the meta-data.
        /// </summary>
        public static void RemoveLayerInfo(this ProAssemblyComponent boardComponent, int layerId)
        {
            var suffix = CreateSuffix(layerId);
            var baseNames = new[]
            {
                "MelnotroMCAD_ModelDisplayName",
                "MelnotroMCAD_ModelPartName",
                "MelnotroMCAD_ModelIDonServer",
                "MelnotroMCAD_HashData",
                "MelnotroMCAD_ModelFileExt",
                "MelnotroMCAD_Layer",
                "MelnotroMCAD_CopperLayerName",
                "MelnotroMCAD_PlatformLayerId",
                "MelnotroMCAD_CopperThickness",
                "MelnotroMCAD_CopperRegions",
                "MelnotroMCAD_LayerModelColor",
                "MelnotroMCAD_LayerModelOpacity"
            };
            foreach (var baseName in baseNames)
                DocumentProperties.DeleteStringProperty(boardComponent, GetCreoPropertyName(baseName, suffix));
        }

        private static string CreateSuffix(int layerId) => "_" + layerId;

        /// <summary>
        /// A null isTop means non-decal layers, whose indexes are read from the board and not from
        /// a fixed set.
        /// </summary>
        private static IEnumerable<int> GetIndexes(ProAssemblyComponent boardComponent, bool? isTop)
        {
            if (isTop.HasValue && isTop.Value)
                return BoardCopperLayer.TopLayers;

            if (isTop.HasValue && !isTop.Value)
                return BoardCopperLayer.BottomLayers;

            var indexes = DocumentProperties.GetStringProperty(boardComponent, "MelnotroMCAD_LayerNonDecalsList");
            if (!string.IsNullOrEmpty(indexes))
                return indexes.Split('_').Select(int.Parse);

            // Null, not an empty sequence, means no non-decal list exists; callers then return
            // without doing anything.
            return null;
        }

        /// <summary>
        /// Gets a property name which has length at most 31 and contains the suffix.
        /// </summary>
        /// <param name="baseName">The base property name (max 31).</param>
        /// <param name="suffix">The suffix.</param>
        private static string GetCreoPropertyName(string baseName, string suffix)
        {
            // Creo parameter names are kept to at most 31 characters, so the base name is cut and
            // the suffix is always kept whole. For example "MelnotroMCAD_LayerModelOpacity" (30
            // chars) with "_12" is cut to its first 28 characters plus "_12".
            if (baseName.Length + suffix.Length <= 31)
                return baseName + suffix;
            return baseName.Substring(0, 31 - suffix.Length) + suffix;
        }
    }
}
