/*
 * Turns the decal models of board copper layers into PNG images, merges them into one top and one
 * bottom image, and places each as an image decal on the board part. The constructor splits the
 * incoming design changes into added and removed items and rebuilds the per-layer cache in
 * decalParams from the decals and board parameters already in the assembly. ProcessDecalImages
 * then runs in a fixed order: delete the existing decals, render images for layers that need them,
 * combine and place the top and bottom decals, and write the layers left without a decal onto the
 * board as component parameters. The next run reads those parameters back. ProcessSolderDecalImage
 * places one solder decal on a given part in the same way. RemoveAllCachedPngFiles and
 * DeleteTemporaryDecalImages remove the image files the cache refers to.
 */
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Utils;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Inventor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Point = Inventor.Point;
using Color = System.Drawing.Color;
using File = System.IO.File;
using Path = System.IO.Path;
using Melnotro.Designer.Mcad.InventorAddIn.Properties;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration
{
    /// <summary>
    /// A single instance carries its cache across calls, so ProcessDecalImages works from what the
    /// constructor found in the assembly and from the change lists captured at construction.
    /// </summary>
    public class DecalImageMaker
    {
        /// <summary>
        /// Everything written onto a decal feature or the board for one platform layer: its image
        /// file, the source model's identity, the layer's own data and optional display settings.
        /// </summary>
        private struct LayerParams
        {
            /// <summary>
            /// Left null when the layer has no rendered image; CombineDecals only uses entries
            /// whose path is non-empty.
            /// </summary>
            public string PngFileName;
            public DecalImageType ImageType;
            // BoardCopperModelData content
            public string ModelDisplayName;
            public string ModelPartName;
            public string ModelIdOnServer;
            public string ModelFileHash;
            public string ModelFilePath;
            // LayerData parameters
            public string LayerName;
            public int PlatformLayerId;
            public int LayerThickness;
            public string LayerCopperRegions;
            // various params
            public uint? Color;
            public float? Opacity;
        }

        /// <summary>
        /// Cache keyed by PlatformLayerId, so a layer holds at most one entry and a later write for
        /// the same id replaces the earlier one.
        /// </summary>
        private Dictionary<int, LayerParams> decalParams = new Dictionary<int, LayerParams>();
        /// <summary>
        /// Fragments used to build sketch and decal feature names such as img_SolderTop or
        /// Decal_Bottom.
        /// </summary>
        private const string SolderKey = "Solder", TopKey = "Top", BottomKey = "Bottom";

        private readonly AssemblyDocument asmDoc;
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly IErrorHandlingService errorHandlingService;
        /// <summary>
        /// Change items of layer or model types that are not undo/redo; AddDecalImages uses them to
        /// decide whether a model is new.
        /// </summary>
        private readonly List<DesignChangeItem> addedLayerItems;
        /// <summary>
        /// Change items of layer or model types that are not add operations; used to decide which
        /// cached entries to drop when decals are removed.
        /// </summary>
        private readonly List<DesignChangeItem> removedLayerItems;
        private readonly MelnotroInventorShapeConverter shapeConverter;

        public DecalImageMaker(IList<DesignChangeItemsViewModel> changes, MelnotroInventorShapeConverter shapeConverter,
            AssemblyDocument assembly, IMeasurementUnitsService measurementUnitsService, IErrorHandlingService errorHandlingService)
        {
            this.asmDoc = assembly; 
            this.measurementUnitsService = measurementUnitsService;
            this.errorHandlingService = errorHandlingService;
            this.addedLayerItems = FindAddedLayerItems(changes);
            this.removedLayerItems = FindRemovedLayerItems(changes);
            // Uses the shapeConverter parameter directly because the field is only assigned on the
            // next line.
            PrefillDecalImages(shapeConverter);
            this.shapeConverter = shapeConverter;
        }

        /// <summary>
        /// Passes every cached path to IoUtilities.DeleteFile, including entries whose PngFileName
        /// was never set.
        /// </summary>
        public void RemoveAllCachedPngFiles()
        {
            foreach (var layerParams in decalParams)
            {
                IoUtilities.DeleteFile(layerParams.Value.PngFileName);
            }
        }

        /// <summary>
        /// Places one solder decal for a top or bottom copper layer onto the given part; any other
        /// layer is ignored. Calls the PartDocument overload of CreateDecalFeature directly, so
        /// exceptions there reach the caller.
        /// </summary>
        public void ProcessSolderDecalImage(PartDocument doc, ComplexShape outline, BoardCopperLayer layer, 
            IBoardGeometryService boardGeometryService, TransformService transformService)
        {
            // Only the layer's first model picks the fill color, and it is null when the layer has
            // no models.
            var modelData = layer.Models.FirstOrDefault();
            var fillColor = layer.GetColorForModel(modelData, errorHandlingService);

            // Each branch combines a one-item id list, so the result comes from that layer's
            // cached image alone, if it has one.
            if (layer.IsTopLayer())
            {
                var topSolder = new List<int> { BoardCopperLayer.TopOverlayLayerId };
                var topImage = CombineDecals(topSolder, fillColor, McadDecalType.SolderTop);
                if (string.IsNullOrEmpty(topImage) == false)
                {
                    // The offset of the decal plane is the layer thickness, converted from
                    // centimetres into Inventor units.
                    CreateDecalFeature(doc, outline, boardGeometryService, transformService,
                        topSolder, topImage, McadDecalType.SolderTop, measurementUnitsService.ConvertToInventorUnits(layer.Thickness, BoardUnitType.Cm));
                }
            }
            else if (layer.IsBottomLayer())
            {
                var bottomSolder = new List<int> { BoardCopperLayer.BottomOverlayLayerId };
                var bottomImage = CombineDecals(bottomSolder, fillColor, McadDecalType.SolderBottom);
                if (string.IsNullOrEmpty(bottomImage) == false)
                {
                    CreateDecalFeature(doc, outline, boardGeometryService, transformService, 
                        bottomSolder, bottomImage, McadDecalType.SolderBottom, measurementUnitsService.ConvertToInventorUnits(layer.Thickness, BoardUnitType.Cm));
                }
            }
        }

        /// <summary>
        /// Does nothing unless there are added or removed layer/model changes or forceUpdate is
        /// set. Otherwise all existing decals are deleted before anything else, then images are
        /// rebuilt, combined and placed, and the remaining layers are stored on the board.
        /// </summary>
        public void ProcessDecalImages(IDesignData boardData, IBoardGeometryService boardGeometryService, TransformService transformService, bool forceUpdate)
        {
            var newChangeItems = addedLayerItems.Any();
            var removedItems = removedLayerItems.Any();
            if (!newChangeItems && !removedItems && !forceUpdate) return;

            // Runs before the null check below, so a null boardData or a null CopperLayers list
            // leaves the board with no decals at all.
            RemoveDecalImages();

            var layersChanged = boardData?.CopperLayers;
            if (layersChanged == null) return;

            foreach (var layerForImageMaker in layersChanged)
            {
                // Fills decalParams with rendered image paths or plain layer data before any
                // combining starts.
                AddDecalImages(layerForImageMaker, forceUpdate);
            }

            // The core color wins over the board color; the fill is made fully opaque with alpha
            // 255 and is passed to CombineDecals as the base color of both combined images.
            var boardFillColor = boardData.BoardCoreColor ?? boardData.BoardColor;
            var fillColor = ColorUtils.GetColorFromRgb(boardFillColor, 255);
            // The board part document is rebuilt before new decals are placed on its extrude
            // faces.
            var board = asmDoc.FindBoard();
            ((board.Definition as PartComponentDefinition)?.Document as PartDocument)?.Rebuild2(true);

            // Ids merged into the top image. 33 is one of the two ids that GetLayerImageType maps
            // to Overlay.
            var topLayersIds = new List<int>() { 1, 35, 37, 33 };
            var topImage = CombineDecals(topLayersIds, fillColor, McadDecalType.BoardTop);
            if (string.IsNullOrEmpty(topImage) == false)
            {
                CreateDecalFeature(board, boardData.BoardOutline, boardGeometryService, transformService,
                    topLayersIds, topImage, McadDecalType.BoardTop, asmDoc.GetBoardThickness());
            }

            // Ids merged into the bottom image, with 34 as the other id that GetLayerImageType
            // maps to Overlay.
            var bottomLayersIds = new List<int>() { 32, 36, 38, 34 };
            var bottomImage = CombineDecals(bottomLayersIds, fillColor, McadDecalType.BoardBottom);
            if (string.IsNullOrEmpty(bottomImage) == false)
            {
                CreateDecalFeature(board, boardData.BoardOutline, boardGeometryService, transformService,
                    bottomLayersIds, bottomImage, McadDecalType.BoardBottom, asmDoc.GetBoardThickness());
            }

            // Any cached layer outside both id lists is saved as board parameters, so
            // RemoveDecalImages and PrefillDecalImages can find it next time.
            WriteNonDecalLayersInfoToBoard(topLayersIds, bottomLayersIds);
        }

        /// <summary>
        /// Skips entries with no path. A failed delete is logged as a warning and the loop moves on
        /// to the next file.
        /// </summary>
        public void DeleteTemporaryDecalImages()
        {
            var temporaryImageList = decalParams.Where(pair => !string.IsNullOrEmpty(pair.Value.PngFileName));
            foreach (var keyedLayerPath in temporaryImageList)
            {
                try
                {
                    File.Delete(keyedLayerPath.Value.PngFileName);
                }
                catch (Exception ex)
                {
                    errorHandlingService.Logger.Warn($"Failed to delete decal image {keyedLayerPath.Value.PngFileName}, exception thrown {ex.GetType()}: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Selects cache entries whose id is in neither set. When there are none, the board's
        /// LayerIndexes parameter is not rewritten.
        /// </summary>
        private void WriteNonDecalLayersInfoToBoard(List<int> topSet, List<int> bottomSet)
        {
            var nonDecalSet = decalParams.Where(kv => !topSet.Contains(kv.Key) && !bottomSet.Contains(kv.Key));
            if (nonDecalSet.Any())
            {
                var board = asmDoc.FindBoard();
                var ids = new List<int>();
                foreach (var layerParams in nonDecalSet)
                {
                    WriteLayerParamsToBoard(board, layerParams.Value);
                    ids.Add(layerParams.Value.PlatformLayerId);
                }
                WriteNonDecalLayerIdsToBoard(board, ids);
            }
        }

        /// <summary>
        /// Each parameter name gets the layer id as a suffix, so several layers can share one board
        /// occurrence; for id 5 the display name goes under ImageParameterDisplayName + "_5".
        /// </summary>
        private void WriteLayerParamsToBoard(ComponentOccurrence boardOccurrence, LayerParams layerParams)
        {
            var delim = "_" + layerParams.PlatformLayerId;
            boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterDisplayName + delim, layerParams.ModelDisplayName);
            boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterPartName + delim, layerParams.ModelPartName);
            boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterIdOnServer + delim, layerParams.ModelIdOnServer);
            boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterFileHash + delim, layerParams.ModelFileHash);
            boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterFilePath + delim, layerParams.ModelFilePath);
            boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterDesignator + delim, layerParams.LayerName);
            // The layer name is stored under both the designator and the name keys.
            boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterName + delim, layerParams.LayerName);
            boardOccurrence.SetIntParameter(ParamsStorage.LayerParameterPlatformLayerId + delim, layerParams.PlatformLayerId);
            boardOccurrence.SetIntParameter(ParamsStorage.LayerParameterThickness + delim, layerParams.LayerThickness);
            boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterCopperRegions + delim, layerParams.LayerCopperRegions);
            if (layerParams.Color.HasValue)
            {
                boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterColor, layerParams.Color.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            if (layerParams.Opacity.HasValue)
            {
                boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterOpacity, layerParams.Opacity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Merges the changes of every view model. Undo/redo entries are dropped whatever their
        /// object type.
        /// </summary>
        private List<DesignChangeItem> FindAddedLayerItems(IList<DesignChangeItemsViewModel> changes)
        {
            var result = new List<DesignChangeItem>();
            foreach (var changeItem in changes)
            {
                // filter out items to find new layers and new copper models
                // cut out changes from undo-redo
                var addedItemList = changeItem.Changes.Where(x => 
                    x.ChangeType != DataChangeType.UndoRedo &&
                    (x.ObjectType == DataChangeObjectType.CopperLayer || 
                    x.ObjectType == DataChangeObjectType.ModelData3D || 
                    x.ObjectType == DataChangeObjectType.ModelDataBinding));
                result.AddRange(addedItemList);
            }
            return result;
        }

        /// <summary>
        /// Keeps every change of the three layer/model types except add operations, so other change
        /// types count as removals here.
        /// </summary>
        private List<DesignChangeItem> FindRemovedLayerItems(IList<DesignChangeItemsViewModel> changes)
        {
            var result = new List<DesignChangeItem>();
            foreach (var changeItem in changes)
            {
                // filter out items to find removed layers and copper models
                // cut out add operations
                var removedItemList = changeItem.Changes.Where(x =>
                    x.ChangeType != DataChangeType.AddOperation &&
                    (x.ObjectType == DataChangeObjectType.ModelData3D ||
                    x.ObjectType == DataChangeObjectType.ModelDataBinding ||
                    x.ObjectType == DataChangeObjectType.CopperLayer));
                result.AddRange(removedItemList);
            }
            return result;
        }

        /// <summary>
        /// Deletes every image decal feature on the board part and the sketches that held their
        /// images. Cache entries that match removed change items are dropped, for both the decal
        /// layers and the layers listed in the board's LayerIndexes parameter.
        /// </summary>
        private void RemoveDecalImages()
        {
            var board = asmDoc.FindBoard();
            var topSubject = (board.Definition as PartComponentDefinition).Document as PartDocument;
            // The sketches are collected before any decal is deleted. The HashSet keeps one copy
            // of a sketch shared by several decals, since CreateDecalFeature places one sketch
            // image on every face.
            var decalFeatures = topSubject.GetImageDecalFeatures();

            // store sketch-disk images, so we could delete them manually later
            var sketchPlanes = new HashSet<PlanarSketch>(decalFeatures.Select(d => d.Image.Parent).OfType<PlanarSketch>());
            
            // does delete the image, but leaves an empty sketch disk
            foreach (var decal in decalFeatures)
            {
                // remove shape to layer mapping
                var removedLayerIds = shapeConverter.ConvertDecalFeatureToCopperLayers(decal).Select(l => l.PlatformLayerID);
                // Converts the decal back into layer ids before deleting it, because the mapping
                // comes from the decal feature itself.
                UpdateDecalParamsWithRemovedItems(removedLayerIds);

                // clean the mess
                decal.Delete(true, false, false);
            }

            // delete sketch-disk images manually
            foreach (var sketchPlane in sketchPlanes)
            {
                // The deletion above clears the image but leaves its sketch, so each sketch is
                // deleted here.
                sketchPlane.Delete();
            }

            // LayerIndexes holds the ids of layers stored as board parameters, joined by '_', for
            // example "5_7".
            var indexes = board.GetComponentParameter(ParamsStorage.LayerIndexes);
            if (!string.IsNullOrEmpty(indexes))
            {
                // int.Parse throws if any part between the underscores is not a whole number.
                var idsListDiff = indexes.Split('_').Select(int.Parse);
                UpdateDecalParamsWithRemovedItems(idsListDiff);
            }
        }

        /// <summary>
        /// Keeps an entry unless a removed change item matches it, either a CopperLayer change on
        /// its layer name or a model change on its model display name. Ids with no cache entry are
        /// skipped.
        /// </summary>
        private void UpdateDecalParamsWithRemovedItems(IEnumerable<int> layerIdsToRemove)
        {
            foreach (var id in layerIdsToRemove)
            {
                // verify is is a removed item and not mapped to another decal
                if (decalParams.ContainsKey(id) && 
                    removedLayerItems.FirstOrDefault(x => (x.ObjectDesignator == decalParams[id].LayerName && x.ObjectType == DataChangeObjectType.CopperLayer) ||
                        (x.ObjectDesignator == decalParams[id].ModelDisplayName && (x.ObjectType == DataChangeObjectType.ModelData3D || x.ObjectType == DataChangeObjectType.ModelDataBinding))) != null)
                {
                    decalParams.Remove(id);
                }
            }
        }

        /// <summary>
        /// Joins the ids with '_'; ids 5 and 7 become "5_7", the format RemoveDecalImages splits
        /// again.
        /// </summary>
        private void WriteNonDecalLayerIdsToBoard(ComponentOccurrence boardOccurrence, List<int> nonDecalIds)
        {
            string nonDecalIdsDelimStr = string.Join("_", nonDecalIds);
            boardOccurrence.SetComponentParameter(ParamsStorage.LayerIndexes, nonDecalIdsDelimStr);
        }

        /// <summary>
        /// Looks up the part document behind the occurrence and places the decal there. A failure
        /// while placing is logged as a warning and not rethrown.
        /// </summary>
        private void CreateDecalFeature(ComponentOccurrence occurrence, ComplexShape outline, 
            IBoardGeometryService boardGeometryService, TransformService transformService,
            List<int> indexesList, string pngFileName, McadDecalType decalType, double partThickness)
        {
            // The cast runs outside the try block, so a non-part occurrence throws to the caller.
            PartComponentDefinition board = (PartComponentDefinition)occurrence.Definition;
            PartDocument doc = board.Document as PartDocument;

            try
            {
                CreateDecalFeature(doc, outline, boardGeometryService, transformService, indexesList, pngFileName, decalType, partThickness);
            }
            catch (Exception e)
            {
                errorHandlingService.LogWarning("Failed apply decal " + pngFileName + " due to " + e.Message);
            }
        }

        /// <summary>
        /// Builds an offset work plane and a sketch, sizes the image to the outline's bounding box,
        /// and puts one decal on each end face (top) or start face (bottom) of the chosen extrude.
        /// Each decal is tagged with the cached data of every listed layer, and the PNG is then
        /// deleted unless the registry flag keeps it.
        /// </summary>
        private void CreateDecalFeature(PartDocument doc, ComplexShape outline, IBoardGeometryService boardGeometryService, TransformService transformService, 
            List<int> indexesList, string pngFileName, McadDecalType decalType, double partThickness)
        {
            bool isTop = decalType.IsTop();
            bool isSolder = decalType.IsSolder();
            
            var compDef = doc.ComponentDefinition;
            // Top decals go above the third default work plane and bottom ones below it; a
            // thickness of 0.16 gives offsets of +0.16 and -0.16.
            var dir = (isTop ? 1 : -1) * partThickness;
            var workPlane = compDef.WorkPlanes.AddByPlaneAndOffset(compDef.WorkPlanes[3], dir, true);
            if (!isTop)
            {
                // The bottom plane's normal is flipped so that its sketch faces outward from the
                // bottom face.
                workPlane.FlipNormal();
            }

            PlanarSketch sketch = compDef.Sketches.AddWithOrientation(workPlane, compDef.WorkAxes[1], true, true, compDef.WorkPoints[1], false);
            var sketchName = "img_" + (isSolder ? SolderKey : string.Empty) + (isTop ? TopKey : BottomKey);
            // GetVerifiedSketchName receives a base such as img_SolderTop, so several decal
            // sketches can exist in one part.
            sketch.Name = doc.GetVerifiedSketchName(sketchName);
     
            // The two bounding box corners are converted from centimetre board coordinates into
            // sketch points, and their differences set the image size.
            var boundingBox = boardGeometryService.GetShapeBoundingBox2(outline, true);
            var decalStart = transformService.ConvertBoardPointToPoint2d(boundingBox.RightBottom, null, BoardUnitType.Cm); 
            var decalFinish = transformService.ConvertBoardPointToPoint2d(boundingBox.Location, null, BoardUnitType.Cm);

            // Example: finish (2, 1) and start (12, 6) give height 5 and width 10. The image is
            // anchored at (2, 6) for top and at (2, -1) for bottom.
            double decalRectHeight = Math.Abs(decalStart.Y - decalFinish.Y);
            Point2d location = (asmDoc.ComponentDefinition.Application as Inventor.Application)
                .TransientGeometry.CreatePoint2d(decalFinish.X, isTop ? decalFinish.Y + decalRectHeight : -decalFinish.Y);
            
            SketchImage pic = sketch.SketchImages.Add(pngFileName, location, false);
            pic.Height = decalRectHeight;
            pic.Width = Math.Abs(decalStart.X - decalFinish.X);
            try
            {
                // If Inventor rejects the file name as the image name, the default name is kept
                // and a warning is logged.
                pic.Name = Path.GetFileNameWithoutExtension(pngFileName);
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Warn(ex, $"Failed to set name for decal SketchImage due to {ex.Message} default name {pic.Name} will be used");
            }
            if (!isTop)
            {
                // The bottom sketch image is mirrored to match the flipped plane.
                pic.MirrorVertical();
            }

            ExtrudeFeature currentExtrude;
            // Board decals go on the first board feature from GetAllBoardFeatures; other decals go
            // on the part's first extrude feature, and First throws if there is none.
            if (decalType.IsBoard())
            {
                // first board extrude
                currentExtrude = doc.GetAllBoardFeatures().First();
            }
            else
            {
                currentExtrude = compDef.Features.OfType<ExtrudeFeature>().First();
            }
            // The face collection is indexed from 1, so the loop below runs from 1 to Count.
            var extrudeResultFace = isTop ? currentExtrude.EndFaces : currentExtrude.StartFaces;

            // Add the decal in each face of the end face collection.
            for (int i = 1; i <= extrudeResultFace.Count; i++)
            {
                Face endFace = extrudeResultFace[i];
                // The same sketch image is used for every face, so one picture can back several
                // decals.
                DecalFeature img = compDef.Features.DecalFeatures.Add(pic, endFace, false, false);

                // create decal data to hold Melnotro specific parameters
                var featureName = "Decal_" + (isSolder ? SolderKey : string.Empty) + (isTop ? TopKey : BottomKey);
                img.Name = doc.GetVerifiedFeatureName(featureName);
                img.SetAsTopDecal(isTop);

                // Board decals are suppressed when copper collaboration is enabled and solder
                // decals when it is off, so only one of the two kinds is shown.
                img.Suppressed = decalType.IsBoard() ? Settings.Default.EnableCopperCollaboration : !Settings.Default.EnableCopperCollaboration;

                // Ids without a cache entry are skipped; each found layer's data is stored under
                // the key group of its image type.
                foreach (var id in indexesList)
                {
                    if (decalParams.ContainsKey(id))
                    {
                        var layerParams = decalParams[id];
                        var imageType = layerParams.ImageType;
                        // set data for client
                        if (!string.IsNullOrEmpty(layerParams.PngFileName))
                        {
                            // Model identity is only written for layers that have an image file;
                            // layers without one get only their layer fields.
                            img.SetParameter(imageType, ParamsStorage.ImageParameterDisplayName, layerParams.ModelDisplayName);
                            img.SetParameter(imageType, ParamsStorage.ImageParameterPartName, layerParams.ModelPartName);
                            img.SetParameter(imageType, ParamsStorage.ImageParameterIdOnServer, layerParams.ModelIdOnServer);
                            img.SetParameter(imageType, ParamsStorage.ImageParameterFileHash, layerParams.ModelFileHash);
                        }
                        img.SetParameter(imageType, ParamsStorage.LayerParameterDesignator, layerParams.LayerName);
                        img.SetParameter(imageType, ParamsStorage.LayerParameterName, layerParams.LayerName);
                        img.SetIntParameter(imageType, ParamsStorage.LayerParameterPlatformLayerId, layerParams.PlatformLayerId);
                        img.SetIntParameter(imageType, ParamsStorage.LayerParameterThickness, layerParams.LayerThickness);
                        img.SetParameter(imageType, ParamsStorage.LayerParameterCopperRegions, layerParams.LayerCopperRegions);
                        if (layerParams.Color.HasValue)
                        {
                            img.SetParameter(imageType, ParamsStorage.LayerParameterColor, layerParams.Color.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        }
                        if (layerParams.Opacity.HasValue)
                        {
                            img.SetParameter(imageType, ParamsStorage.LayerParameterOpacity, layerParams.Opacity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }
                }
            }

            // The combined PNG is deleted once it is embedded in the sketch, unless the registry
            // setting asks to keep cached decals.
            if (!RegistryUtils.NotDeleteCachedDecals)
            {
                IoUtilities.DeleteFile(pngFileName);
            }
        }

        /// <summary>
        /// Returns false when a sketch already has the name and true when it is free.
        /// </summary>
        private bool CheckSketchName(PartComponentDefinition compDef, string sketchName)
        {
            foreach (Sketch sketch in compDef.Sketches)
            {
                if (sketch.Name == sketchName)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false when a decal feature already has the name and true when it is free.
        /// </summary>
        private bool CheckDecalName(PartComponentDefinition compDef, string decalName)
        {
            foreach (DecalFeature decal in compDef.Features.DecalFeatures)
            {
                if (decal.Name == decalName)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Updates the cache for one layer. A layer without decal models is cached with its layer
        /// data only. For decal models, the SVG is rendered to a PNG next to the board part file
        /// when the model is new, forced, or its PNG is missing.
        /// </summary>
        private void AddDecalImages(BoardCopperLayer layer, bool forceAdd)
        {
            using (var log = new ScopesLogger(StandardAddInServer.ErrorHandlingService, false))
            {
                // A null layer is ignored and leaves the cache as it is.
                if (layer == null)
                {
                    return;
                }

                var modelsOfInterest = layer.Models.Where(x => x.IsDecalModel());
                if (!modelsOfInterest.Any())
                {
                    // Without an image the entry has no PngFileName, so CombineDecals skips it and
                    // only board parameters can carry it.
                    var layerParams = CreateLayerParams(layer);
                    decalParams[layer.PlatformLayerID] = layerParams;
                    return;
                }

                // determine board part location
                string boardPartFolder = string.Empty;
                // The images are written to the board part's folder. If that folder can't be
                // found, nothing is cached for this layer and the method returns.
                var compDef = asmDoc.FindBoard()?.Definition;
                var boardDoc = compDef?.Document as PartDocument;
                if (boardDoc != null)
                {
                    boardPartFolder = Path.GetDirectoryName(boardDoc.FullFileName);
                }
                if (string.IsNullOrEmpty(boardPartFolder))
                {
                    errorHandlingService.Logger.Warn("Failed to determine location of board part");
                    return;
                }
                
                // Each model writes to the same key, so with several decal models on one layer the
                // last one processed stays in the cache.
                foreach (var model in modelsOfInterest)
                {
                    // A model counts as new when an added ModelData3D item has its display name,
                    // or when its whole layer appears as an added CopperLayer item.
                    bool isModelNew = addedLayerItems.FirstOrDefault(x => 
                        x.ObjectDesignator == model.ModelDisplayName && 
                        x.ObjectType == DataChangeObjectType.ModelData3D) != null ||
                        addedLayerItems.Any(x =>
                        x.ObjectType == DataChangeObjectType.CopperLayer && x.ObjectDesignator == layer.Name);

                    var imageFilePath = string.Empty;
                    var fileNotExists = false;
                    // Only top and bottom layers get a file path; for other layers the path stays
                    // empty and the missing-file case can't trigger.
                    if (layer.IsTopLayer() || layer.IsBottomLayer())
                    {
                        // The file name is the model's display name plus ".png", so two models
                        // with the same display name share one file.
                        imageFilePath = Path.Combine(boardPartFolder, GetCopperLayerModelFileName(model, ".png"));
                        fileNotExists = !File.Exists(imageFilePath);
                    }
                    // A skipped model leaves the existing entry in place, such as one prefilled
                    // from the current decals.
                    if (!isModelNew && !forceAdd && !fileNotExists)
                    {
                        log.Debug($"Skip decal model, reasons scope: detected as new decal = {isModelNew}, force to add = {forceAdd}, image file expected to exist but missing = {fileNotExists}");
                        continue;
                    }
                    log.Debug($"Process decal model, reasons scope: detected as new decal = {isModelNew}, force to add = {forceAdd}, image file expected to exist but missing = {fileNotExists}");

                    if (layer.IsTopLayer() || layer.IsBottomLayer())
                    {
                        log.Debug($"Create decal image: source - {model.ModelFilePath}, result image - {imageFilePath}");
                        // Rendering only happens for top and bottom layers, so other layers are
                        // cached without an image path.
                        SVGModelFactory.ConvertLayerModelSvgToPng(model, layer, imageFilePath, false, errorHandlingService); 
                    }

                    // collect parameters
                    var layerParams = CreateLayerParams(layer, model, imageFilePath);
                    // Replaces any prefilled entry for this layer id with the fresh parameters.
                    decalParams[layer.PlatformLayerID] = layerParams;
                }
            }
        }

        /// <summary>
        /// With no model, the model fields, Color and Opacity stay null. A blank or whitespace file
        /// name leaves PngFileName null rather than empty.
        /// </summary>
        private LayerParams CreateLayerParams(BoardCopperLayer layer, Board3dBodyModelData model = null, string pngFileName = null)
        {
            var layerParams = new LayerParams()
            {
                LayerName = layer.Name,
                PlatformLayerId = layer.PlatformLayerID,
                LayerThickness = layer.Thickness,
                LayerCopperRegions = layer.CopperRegions,
                ImageType = GetLayerImageType(layer)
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
            if (!string.IsNullOrWhiteSpace(pngFileName))
           {
                layerParams.PngFileName = pngFileName;
            }
            return layerParams;
        }

        /// <summary>
        /// Returns null when none of the ids has a cached image, and callers then place no decal.
        /// Otherwise the cached PNGs are merged over the base color into one file, whose path is
        /// returned.
        /// </summary>
        private string CombineDecals(List<int> indexesList, Color baseFillColor, McadDecalType decalType)
        {
            using (var log = new ScopesLogger(StandardAddInServer.ErrorHandlingService, false))
            {
                var alteredIdsList = indexesList.Where(id => decalParams.ContainsKey(id) && !string.IsNullOrEmpty(decalParams[id].PngFileName)).ToList();
                if (!alteredIdsList.Any())
                {
                    return null;
                }
                // comparer is not working due layers naming, do it manually
                var smIndex = alteredIdsList.FindIndex(BoardCopperLayer.IsSilkscreen);
                // If a silkscreen layer comes before a solder layer in the list, the two are
                // swapped; a list of [silkscreen, X, solder] becomes [solder, X, silkscreen].
                var solderIndex = alteredIdsList.FindIndex(BoardCopperLayer.IsSolder);
                if (smIndex != -1 && solderIndex != -1 && smIndex < solderIndex)
                {
                    ListUtils.Swap(alteredIdsList, smIndex, solderIndex);
                }
                // The first id's image path, taken after reordering, is the base from which the
                // combined file name is built.
                var firstLayerId = alteredIdsList.First();
                var resultImagePath = decalParams[firstLayerId].PngFileName;

                var layerName = decalType.ToDecalName();
                string newResultFileName = ImagingUtils.GetCombinedDecalFileName(layerName, resultImagePath, decalType.IsTop());
                log.Debug($"Combining decal images in result image {newResultFileName}, base color: A = {baseFillColor.A}, R = {baseFillColor.R}, G = {baseFillColor.G}, B = {baseFillColor.B}");
                // The image paths are passed in the list's order after the swap.
                ImagingUtils.CombineImages(alteredIdsList.Select(i => decalParams[i].PngFileName).ToList(), baseFillColor, newResultFileName, errorHandlingService);

                return newResultFileName;
            }
        }

        /// <summary>
        /// Builds the name from the display name alone, with ".ipt" as the default extension.
        /// </summary>
        private string GetCopperLayerModelFileName(Board3dBodyModelData model, string ext = ".ipt")
        {
            return model.ModelDisplayName + ext;
        }

        /// <summary>
        /// Rebuilds the cache from the assembly's current decal features and from the non-decal
        /// layers stored on the board. Only layers with a decal model get an entry.
        /// </summary>
        private void PrefillDecalImages(MelnotroInventorShapeConverter shapeConverter)
        {
            // remove obsolete decal info
            if (decalParams.Any())
            {
                decalParams.Clear();
            }
            // If the assembly returns no decal list, the board's stored non-decal layers are not
            // read either.
            var decalImageFeatures = asmDoc.GetDecalImages();
            if (decalImageFeatures == null)
                return;
            List<BoardCopperLayer> decalSections = new();
            foreach (var decalFeature in decalImageFeatures)
            {
                decalSections.AddRange(shapeConverter.ConvertDecalFeatureToCopperLayers(decalFeature));
            }

            decalSections.AddRange(shapeConverter.ExtractNonDecalLayersFromBoard(asmDoc.FindBoard()));

            foreach (var layerData in decalSections)
            {
                // Only the first decal model of each layer is used; layers without one are left
                // out of the cache.
                var model = layerData.Models.FirstOrDefault(x => x.IsDecalModel());
                if (model != null)
                {
                    // The model's file path doubles as PngFileName here, so
                    // RemoveAllCachedPngFiles and DeleteTemporaryDecalImages also act on these
                    // files.
                    var layerParams = new LayerParams()
                    {
                        PngFileName = model.ModelFilePath,
                        ModelDisplayName = model.ModelDisplayName,
                        ModelPartName = model.ModelPartName,
                        ModelIdOnServer = model.ModelIdOnServer,
                        ModelFileHash = model.ModelFileHash,
                        ModelFilePath = model.ModelFilePath,
                        Color = model.Color,
                        Opacity = model.Opacity,
                        LayerName = layerData.Name,
                        PlatformLayerId = layerData.PlatformLayerID,
                        LayerThickness = layerData.Thickness,
                        LayerCopperRegions = layerData.CopperRegions,
                        ImageType = GetLayerImageType(layerData)
                    };
                    decalParams[layerData.PlatformLayerID] = layerParams;
                }
            }
        }

        /// <summary>
        /// The checks run in order, so a layer that IsTrueCopper accepts is Base even if a later
        /// test would also match it. Ids 33 and 34 give Overlay, and every other layer gives Paste.
        /// </summary>
        private DecalImageType GetLayerImageType(BoardCopperLayer layer)
        {
            if (layer.IsTrueCopper())
            {
                return DecalImageType.Base;
            }
            if (layer.IsSolder())
            {
                return DecalImageType.Solder;
            }
            else if (layer.PlatformLayerID == 33
                     || layer.PlatformLayerID == 34)
            {
                return DecalImageType.Overlay;
            }
            else
            {
                return DecalImageType.Paste;
            }
        }
    }
}
