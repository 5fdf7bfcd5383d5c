/*
 * Builds one top and one bottom decal raster image on an NX board part from per-layer PNG images
 * of the board's copper layers. The constructor splits the design changes into added and removed
 * layer items. It then prefills decalParams, keyed by platform layer id, from the images and the
 * non-decal layer data already on the board. ProcessDecalImages deletes the existing raster
 * images, refreshes decalParams from the current copper layers (rendering SVG models to PNG where
 * needed), composites each side's PNGs into one image and places it on a plane at the board's top
 * or bottom face. Layers outside both sides' id sets are recorded as parameters on the board
 * component. decalParams is the state every step reads and writes, so this order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design.Topology;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Plugin;
using Melnotro.Designer.Mechatronic.Utils;
using ClipperLib;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Display;
using NXOpen.Features;
using static NXOpen.SmartObject;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
	class DecalImageMaker
	{
		/// <summary>
		/// NX session taken from AssemblyManager in the constructor; used to set the work part and
		/// to run the update that deletes old images.
		/// </summary>
		readonly Session nxsession;
		/// <summary>
		/// Owns the raster images and the extrude whose faces locate them; its folder also holds
		/// the generated PNGs when IsTeamCenterMode is off.
		/// </summary>
		readonly Part boardPart;
		/// <summary>
		/// Assembly whose board component carries the parameters of layers that get no decal image.
		/// </summary>
		readonly Part assemblyPart;
		readonly IErrorHandlingService errorHandlingService;

		/// <summary>
		/// Copper-layer and 3D-model change items whose change type is anything but Remove; used to
		/// decide whether a decal model is new.
		/// </summary>
		readonly List<DesignChangeItem> addedLayerItems;
		/// <summary>
		/// Items of the same object types whose change type is anything but Add, so other change
		/// types appear in both lists; used to drop stale decalParams entries.
		/// </summary>
		readonly List<DesignChangeItem> removedLayerItems;

		readonly MelnotroToNXShapeConverter shapeConverter;
		/// <summary>
		/// Per-layer data keyed by PlatformLayerID. A later write for the same id replaces the
		/// earlier one. It is filled from the existing board, pruned by removals, then refreshed
		/// from the current layers.
		/// </summary>
		Dictionary<int, LayerParams> decalParams = new Dictionary<int, LayerParams>();

		public DecalImageMaker(IList<DesignChangeItemsViewModel> changes, MelnotroToNXShapeConverter shapeConverter, Part boardPart, Part assemblyPart, IErrorHandlingService errorHandlingService)
		{
			this.boardPart = boardPart;
			this.assemblyPart = assemblyPart;
			this.errorHandlingService = errorHandlingService;

			addedLayerItems = FindAddedLayerItems(changes);
			removedLayerItems = FindRemovedLayerItems(changes);
			// The parameter is passed because this.shapeConverter is only assigned on the next
			// line.
			PrefillDecalImages(shapeConverter);
			this.shapeConverter = shapeConverter;

			nxsession = AssemblyManager.GetInstance().GetSession();
		}

		public void ProcessDecalImages(ProjectData project, IDesignData boardData, IBoardGeometryService boardGeometryService, TransformService transformService,
			bool isCopperBuildAllowed, bool forceUpdate, BoardRegion region = null)
		{
			// With no layer or model change and no forced update, the existing decals stay as they
			// are.
			if (!addedLayerItems.Any() && !removedLayerItems.Any() && !forceUpdate)
			{
				return;
			}

			// Old images go first; this also drops decalParams entries that removed items name, so
			// they are not reused below.
			RemoveDecalImages();

			List<BoardCopperLayer> copperLayers = boardData?.CopperLayers;
			if (copperLayers == null)
			{
				return;
			}

			// Layers without decal models still get an entry without a PNG; such an entry joins
			// the non-decal set unless its id is in one side's list.
			foreach (BoardCopperLayer layer in copperLayers)
			{
				AddDecalImages(project, layer, forceUpdate);
			}

			// BoardCoreColor takes precedence over BoardColor when it is not null.
			Color bgColor = ColorUtils.GetColorFromRgb(boardData.BoardCoreColor ?? boardData.BoardColor);
			// Outline bounding box used to map region contours onto image pixels in
			// CreateRegionMask.
			BoardRect boardRect = boardGeometryService.GetShapeBoundingBox2(boardData.BoardOutline, true);

			// Ids are composited in list order, so later ids are drawn over earlier ones. When
			// copper build is allowed the set shrinks to two ids, and entries for the dropped ids
			// are written to the board as non-decal layers instead.
			List<int> decalLayerIdsTop = isCopperBuildAllowed 
				? new List<int> { 33, 35 } 
				: new List<int> { 1, 35, 37, 33 };
			// Null when no id in the set has a PNG; then no raster image is created for this side.
			string topDecalsFileName = CombineDecals(decalLayerIdsTop, ParamsStorage.DecalTopName, bgColor, isTop: true, region, boardRect);
			if (!string.IsNullOrEmpty(topDecalsFileName))
			{
				CreateDecalFeature(boardData, boardGeometryService, transformService, decalLayerIdsTop, topDecalsFileName, isTopLayer: true);
			}

			// Same scheme for the bottom side, with its own id sets.
			List<int> decalLayerIdsBottom = isCopperBuildAllowed 
				? new List<int> { 34, 36 } 
				: new List<int> { 32, 36, 38, 34 };
			string bottomDecalsFileName = CombineDecals(decalLayerIdsBottom, ParamsStorage.DecalBottomName, bgColor, isTop: false, region, boardRect);
			if (!string.IsNullOrEmpty(bottomDecalsFileName))
			{
				CreateDecalFeature(boardData, boardGeometryService, transformService, decalLayerIdsBottom, bottomDecalsFileName, isTopLayer: false);
			}

			// Runs after both sides so that every decalParams entry outside both id sets is
			// recorded on the board component.
			WriteNonDecalLayersInfoToBoard(decalLayerIdsTop, decalLayerIdsBottom);

			// Per-layer PNGs are removed once composited; a failed delete is only logged so
			// processing is not aborted.
			var pngFiles = decalParams.Where(pair => !string.IsNullOrEmpty(pair.Value.PngFileName));
			foreach (KeyValuePair<int, LayerParams> pair in pngFiles)
			{
				try
				{
					File.Delete(pair.Value.PngFileName);
				}
				catch (Exception e)
				{
					errorHandlingService.Logger.Warn($"Failed to delete decal image {pair.Value.PngFileName}, exception thrown {e.GetType()}: {e.Message}");
				}
			}
		}

		/// <summary>
		/// Stores every decalParams entry whose id is in neither side's set as suffixed parameters
		/// on the board component, then stores the list of those ids. Returns without touching the
		/// board when there are none; a missing board component is logged as an error.
		/// </summary>
		private void WriteNonDecalLayersInfoToBoard(List<int> topSet, List<int> bottomSet)
		{
			IEnumerable<KeyValuePair<int, LayerParams>> nonDecalLayers = decalParams.Where(kv => !topSet.Contains(kv.Key) && !bottomSet.Contains(kv.Key));
			if (!nonDecalLayers.Any())
			{
				return;
			}
			Component board = assemblyPart.FindBoardComponent();
			if (board == null)
			{
				errorHandlingService.Logger.Error("Cannot find the board");
				return;
			}

			List<int> nonDecalIds = new List<int>();
			foreach (KeyValuePair<int, LayerParams> pair in nonDecalLayers)
			{
				WriteLayerParamsToBoard(board, pair.Value);
				// These ids are read back by RemoveDecalImages on the next run.
				nonDecalIds.Add(pair.Value.PlatformLayerId);
			}

			WriteNonDecalLayerIdsToBoard(board, nonDecalIds);
		}

		/// <summary>
		/// Writes one layer's fields as string or integer component parameters whose names end in
		/// the layer id, e.g. id 5 gives names ending in _5.
		/// </summary>
		private void WriteLayerParamsToBoard(Component boardOccurrence, LayerParams layerParams)
		{
			// internal plane layers can be used on more than one layer, and PlatformLayerId will be repeated, suffix is needed to make it unique
			string layerNameSuffix = "_" + layerParams.PlatformLayerId;
			boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterDisplayName + layerNameSuffix, layerParams.ModelDisplayName);
			boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterPartName + layerNameSuffix, layerParams.ModelPartName);
			boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterIdOnServer + layerNameSuffix, layerParams.ModelIdOnServer);
			boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterFileHash + layerNameSuffix, layerParams.ModelFileHash);
			boardOccurrence.SetComponentParameter(ParamsStorage.ImageParameterFilePath + layerNameSuffix, layerParams.ModelFilePath);
			boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterDesignator + layerNameSuffix, layerParams.LayerName);
			boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterName + layerNameSuffix, layerParams.LayerName);
			boardOccurrence.SetIntParameter(ParamsStorage.LayerParameterPlatformLayerId + layerNameSuffix, layerParams.PlatformLayerId);
			boardOccurrence.SetIntParameter(ParamsStorage.LayerParameterThickness + layerNameSuffix, layerParams.LayerThickness);
			boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterCopperRegions + layerNameSuffix, layerParams.LayerCopperRegions);

			if (layerParams.Color != null)
			{
				boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterColor, layerParams.Color.Value.ToString(CultureInfo.InvariantCulture));
			}

			if (layerParams.Opacity != null)
			{
				boardOccurrence.SetComponentParameter(ParamsStorage.LayerParameterOpacity, layerParams.Opacity.Value.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Ids are joined with underscores, e.g. [3, 17] gives "3_17".
		/// </summary>
		private void WriteNonDecalLayerIdsToBoard(Component boardOccurrence, List<int> nonDecalIds)
		{
			string layerIndexes = string.Join("_", nonDecalIds);
			boardOccurrence.SetComponentParameter(ParamsStorage.LayerIndexes, layerIndexes);
		}

		/// <summary>
		/// Deletes every raster image on the board part. For each layer those images and the
		/// board's stored id list refer to, it drops the decalParams entry when a removed change
		/// item names that layer's model or layer.
		/// </summary>
		private void RemoveDecalImages()
		{
			ImageCollection images = boardPart.Images;
			var imagesToDelete = new List<TaggedObject>();

			foreach (RasterImage image in images)
			{
				// Layer ids are taken from each image before the deletion below runs.
				var layerIds = shapeConverter.ConvertDecalFeatureToCopperLayers(image).Select(l => l.PlatformLayerID);
				UpdateDecalParamsWithRemovedItems(layerIds);
				imagesToDelete.Add(image);
			}

			if (imagesToDelete.Any())
			{
				// The delete list is cleared first so only these images are deleted by the update,
				// which runs against the newest visible undo mark.
				nxsession.UpdateManager.ClearDeleteList();
				nxsession.UpdateManager.AddObjectsToDeleteList(imagesToDelete.ToArray());
				Session.UndoMarkId undoMarkId = nxsession.NewestVisibleUndoMark;
				nxsession.UpdateManager.DoUpdate(undoMarkId);
			}

			// Non-decal ids stored by WriteNonDecalLayerIdsToBoard, e.g. "3_17"; a missing board
			// component or parameter skips this step.
			string layerIndexesStr = assemblyPart.FindBoardComponent()?.GetComponentParameter(ParamsStorage.LayerIndexes);
			if (!string.IsNullOrEmpty(layerIndexesStr))
			{
				// Each underscore-separated part goes through int.Parse, which throws on text that
				// is not an integer.
				var layerIds = layerIndexesStr.Split('_').Select(int.Parse);
				UpdateDecalParamsWithRemovedItems(layerIds);
			}
		}

		/// <summary>
		/// Removes an id's entry only when a removed item matches it: a board or component 3D model
		/// item whose designator equals the entry's ModelDisplayName, or a copper-layer item whose
		/// designator equals its LayerName. Ids without an entry are ignored, so repeated ids do no
		/// harm.
		/// </summary>
		private void UpdateDecalParamsWithRemovedItems(IEnumerable<int> layerIdsToRemove)
		{
			foreach (int id in layerIdsToRemove)
			{
				if (decalParams.ContainsKey(id) && removedLayerItems.FirstOrDefault(
						x => x.ObjectDesignator == decalParams[id].ModelDisplayName && (x.ObjectType == DataChangeObjectType.Board3DBodyModel || x.ObjectType == DataChangeObjectType.Component3DBodyModelData)
							 || x.ObjectDesignator == decalParams[id].LayerName && x.ObjectType == DataChangeObjectType.CopperLayer)
					!= null)
				{
					decalParams.Remove(id);
				}
			}
		}

		/// <summary>
		/// Collects items from all categories whose change is anything but Remove and whose object
		/// is a copper layer or a board or component 3D model.
		/// </summary>
		private List<DesignChangeItem> FindAddedLayerItems(IList<DesignChangeItemsViewModel> changes)
		{
			var addedLayerItems = new List<DesignChangeItem>();
			foreach (DesignChangeItemsViewModel oldCategory in changes)
			{
				IEnumerable<DesignChangeItem> layerItems = oldCategory.Changes.Where(x =>
					x.ChangeType != DataChangeType.Remove
					&& (x.ObjectType == DataChangeObjectType.CopperLayer || x.ObjectType == DataChangeObjectType.Board3DBodyModel || x.ObjectType == DataChangeObjectType.Component3DBodyModelData));

				addedLayerItems.AddRange(layerItems);
			}

			return addedLayerItems;
		}

		/// <summary>
		/// Counterpart of FindAddedLayerItems that excludes Add instead of Remove.
		/// </summary>
		private List<DesignChangeItem> FindRemovedLayerItems(IList<DesignChangeItemsViewModel> changes)
		{
			var removedLayerItems = new List<DesignChangeItem>();
			foreach (DesignChangeItemsViewModel oldCategory in changes)
			{
				IEnumerable<DesignChangeItem> layerItems = oldCategory.Changes.Where(x =>
					x.ChangeType != DataChangeType.Add
					&& (x.ObjectType == DataChangeObjectType.Board3DBodyModel || x.ObjectType == DataChangeObjectType.Component3DBodyModelData || x.ObjectType == DataChangeObjectType.CopperLayer));

				removedLayerItems.AddRange(layerItems);
			}

			return removedLayerItems;
		}

		/// <summary>
		/// Places one combined PNG as a raster image on a plane through the board's top or bottom
		/// face, spans it over the outline's bounding box, names it and marks it top or bottom. It
		/// then copies each listed layer's data onto it as parameters. Does nothing when the board
		/// part has no extrude feature.
		/// </summary>
		private void CreateDecalFeature(IDesignData boardData, IBoardGeometryService boardGeometryService, TransformService transformService, List<int> indexesList,
			string pngFileName, bool isTopLayer)
		{
			// The board part becomes the work part so the plane and image below are created in it.
			nxsession.Parts.SetWork(boardPart);

			// The first extrude is taken as the board body; its faces give the plane.
			Extrude extrude = boardPart.Features.OfType<Extrude>().FirstOrDefault();
			if (extrude == null)
			{
				return;
			}

			Tuple<Face, Direction> topFaceDir = FaceRecognition.GetFaceDirection(extrude, FeatureFaceType.Top);
			Tuple<Face, Direction> bottomFaceDir = FaceRecognition.GetFaceDirection(extrude, FeatureFaceType.Bottom);
			Tuple<Face, Direction> surfaceFaceDir = isTopLayer ? topFaceDir : bottomFaceDir;

			ExtrudeBuilder extrudeBuilder = extrude.OwningPart.Features.CreateExtrudeBuilder(extrude);
			// Top height is the extrude's end limit value; bottom height is the Z of the bottom
			// face direction's origin. The normal is the chosen face's direction vector.
			Point3d planePoint = new Point3d(0, 0, isTopLayer ? extrudeBuilder.Limits.EndExtend.Value.NumberValue : surfaceFaceDir.Item2.Origin.Z);
			Vector3d planeDirection = surfaceFaceDir.Item2.Vector;
			// The builder is only read, so it is destroyed without a commit.
			extrudeBuilder.Destroy();

			Plane plane = boardPart.Planes.CreatePlane(planePoint, planeDirection, UpdateOption.WithinModeling);

			BoardRect boardRect = boardGeometryService.GetShapeBoundingBox2(boardData.BoardOutline,true);
			// Opposite corners of the bounding box in model coordinates; the four points below
			// pair their X and Y at the plane's height.
			Point3d p1 = transformService.ConvertBoardPointToPoint3d(boardRect.RightBottom);
			Point3d p2 = transformService.ConvertBoardPointToPoint3d(boardRect.Location);

			Point3d p3 = new Point3d(p2.X, p2.Y, planePoint.Z);
			Point3d p4 = new Point3d(p2.X, p1.Y, planePoint.Z);
			Point3d p5 = new Point3d(p1.X, p2.Y, planePoint.Z);
			Point3d p6 = new Point3d(p1.X, p1.Y, planePoint.Z);

			RasterImageBuilder rasterImageBuilder = boardPart.Images.CreateRasterImageBuilder(null);
			rasterImageBuilder.Target = plane;
			rasterImageBuilder.ImageFile = pngFileName;
			// White pixels (1,1,1 in unit RGB) are the transparent color, so white areas of the
			// composite let the board show through.
			rasterImageBuilder.SetTransparentPixelColor(new[] { 1d, 1d, 1d });
			rasterImageBuilder.TransparencyColorOption = ImageBaseBuilder.TransparencyColorFrom.White;
			rasterImageBuilder.ColorMode = ImageBaseBuilder.ImageColorModes.Color;

			// The order walks around the rectangle: (location X, location Y), (right-bottom X,
			// location Y), (right-bottom X, right-bottom Y), (location X, right-bottom Y).
			rasterImageBuilder.SetCornerPoints(p3, p5, p6, p4);
			RasterImage rasterImage = (RasterImage)rasterImageBuilder.Commit();

			rasterImageBuilder.Destroy();
			SetTransparancy(rasterImage, boardPart);
			string name = "Decal_" + (isTopLayer ? "Top" : "Bottom");
			// GetVerifiedFeatureName gets Decal_Top or Decal_Bottom as the base name.
			rasterImage.SetName(boardPart.GetVerifiedFeatureName(name));
			rasterImage.SetAsTopDecal(isTopLayer);

			foreach (int id in indexesList) // indexesList: set of ids for topDecal and bottomDecal
			{
				if (decalParams.ContainsKey(id)) // decalParams - dictionary built from cached .prts or prts received from server/3D model info
				{
					LayerParams layer = decalParams[id];
					DecalImageType decalImageType = layer.ImageType;
					// Model data is copied only for layers with a PNG. The layer data below is
					// copied for every listed id present in decalParams, each value stored under
					// the layer's DecalImageType.
					if (!string.IsNullOrEmpty(layer.PngFileName))
					{
						rasterImage.SetParameter(decalImageType, ParamsStorage.ImageParameterDisplayName, layer.ModelDisplayName);
						rasterImage.SetParameter(decalImageType, ParamsStorage.ImageParameterPartName, layer.ModelPartName);
						rasterImage.SetParameter(decalImageType, ParamsStorage.ImageParameterIdOnServer, layer.ModelIdOnServer);
						rasterImage.SetParameter(decalImageType, ParamsStorage.ImageParameterFileHash, layer.ModelFileHash);
						// This parameter records the PNG path, not the model's file path.
						rasterImage.SetParameter(decalImageType, ParamsStorage.ImageParameterFilePath, layer.PngFileName);
					}

					rasterImage.SetParameter(decalImageType, ParamsStorage.LayerParameterDesignator, layer.LayerName);
					rasterImage.SetParameter(decalImageType, ParamsStorage.LayerParameterName, layer.LayerName);
					rasterImage.SetIntParameter(decalImageType, ParamsStorage.LayerParameterPlatformLayerId, layer.PlatformLayerId);
					rasterImage.SetIntParameter(decalImageType, ParamsStorage.LayerParameterThickness, layer.LayerThickness);
					rasterImage.SetParameter(decalImageType, ParamsStorage.LayerParameterCopperRegions, layer.LayerCopperRegions);

					// Color and opacity are written only when set, formatted with the invariant
					// culture so the text does not depend on the current locale.
					if (layer.Color != null)
					{
						rasterImage.SetParameter(decalImageType, ParamsStorage.LayerParameterColor, layer.Color.Value.ToString(CultureInfo.InvariantCulture));
					}

					if (layer.Opacity != null)
					{
						rasterImage.SetParameter(decalImageType, ParamsStorage.LayerParameterOpacity, layer.Opacity.Value.ToString(CultureInfo.InvariantCulture));
					}
				}
			}

			// Unless the registry setting keeps cached decals, the combined PNG is deleted after
			// the raster image has been committed.
			if (Mechatronic.Utils.RegistryUtils.NotDeleteCachedDecals == false)
			{
				IoUtilities.DeleteFile(pngFileName);
			}
		}

		/// <summary>
		/// Refreshes decalParams for one copper layer. A layer without decal models gets an entry
		/// holding layer data only. Otherwise each decal model that is new, forced or missing its
		/// PNG is rendered from SVG to PNG in the board folder (top and bottom layers only) and
		/// stored.
		/// </summary>
		void AddDecalImages(ProjectData project, BoardCopperLayer layer, bool forceAdd)
		{
			using (var logScope = new ScopesLogger(errorHandlingService, false))
			{
				if (layer == null)
				{
					return;
				}

				IEnumerable<Board3dBodyModelData> models = layer.Models.Where(x => x.IsDecalModel());
				if (!models.Any())
				{
					// Add layer even if no 2d models
					LayerParams layerParam = CreateLayerParams(layer);
					decalParams[layer.PlatformLayerID] = layerParam;
					return;
				}

				// With IsTeamCenterMode the folder is the board's FullPath under TeamCenterPath,
				// created if missing; otherwise it is the board part file's directory.
				string boardPath = string.Empty;
				if (boardPart != null)
				{
					if (ImportExportSettings.IsTeamCenterMode)
					{
						boardPath = Path.Combine(ImportExportSettings.TeamCenterPath, boardPart.FullPath);
						Directory.CreateDirectory(boardPath);
					}
					else
					{
						boardPath = Path.GetDirectoryName(boardPart.FullPath);
					}
				}

				// Without a folder no model can be rendered, so the layer keeps whatever entry it
				// already had.
				if (string.IsNullOrEmpty(boardPath))
				{
					errorHandlingService.Logger.Warn("Failed to determine location of board part");
					return;
				}

				foreach (Board3dBodyModelData model in models)
				{
					// New when an added or modified item names this model as a board 3D model, or
					// names this copper layer.
					bool isNew = addedLayerItems.FirstOrDefault(x => x.ObjectDesignator == model.ModelDisplayName && x.ObjectType == DataChangeObjectType.Board3DBodyModel) != null
						|| addedLayerItems.Any(x => x.ObjectType == DataChangeObjectType.CopperLayer && x.ObjectDesignator == layer.Name);

					string destFileName = string.Empty;
					bool isImageExpected = false;
					// Only top and bottom layers get a PNG path. For other layers destFileName
					// stays empty, so the entry has no PNG and isImageExpected stays false.
					if ((layer.IsTopLayer() || layer.IsBottomLayer()))
					{
						destFileName = Path.Combine(boardPath, GetCopperLayerModelFileName(model, ".png"));
						// A model named Logo gives Logo.png in the board folder; if that file is
						// missing, rendering is forced.
						isImageExpected = !File.Exists(destFileName);
					}

					// A skipped model leaves the layer's earlier entry in place, such as one
					// prefilled from the board.
					if (!isNew && !forceAdd && !isImageExpected)
					{
						logScope.Debug($"Skip decal model, reasons scope: detected as new decal = {isNew}, force to add = {forceAdd}, image file expected to exist but missing = {isImageExpected}");
						continue;
					}
					logScope.Debug($"Process decal model, reasons scope: detected as new decal = {isNew}, force to add = {forceAdd}, image file expected to exist but missing = {isImageExpected}");

					if ((layer.IsTopLayer() || layer.IsBottomLayer()))
					{
						logScope.Debug("Create decal image: source - " + model.ModelFilePath + ", result image - " + destFileName);
						SVGModelFactory.ConvertLayerModelSvgToPng(model, layer, destFileName, false, errorHandlingService);
					}

					LayerParams layerParam = CreateLayerParams(layer, model, destFileName);
					// Each model overwrites the layer's entry, so with several decal models the
					// last one processed wins.
					decalParams[layer.PlatformLayerID] = layerParam;
				}
			}
		}

		/// <summary>
		/// Builds a mask the size of the decal that is maskColor everywhere except inside the
		/// region's contours, which become fully transparent. Board coordinates map linearly onto
		/// pixels with Y flipped: for a 100x50 box at (0,0) and a 1000x500 image, point (50,10)
		/// lands at pixel (500,400).
		/// </summary>
		private Bitmap CreateRegionMask(int width, int height, BoardRect boardRect, BoardRegion region, Color maskColor)
		{
			BoardPoint leftTop = boardRect.Location;
			int sizeX = boardRect.RightBottom.X - leftTop.X;
			int sizeY = boardRect.RightBottom.Y - leftTop.Y;
			var regionMask = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			regionMask.SetResolution(96, 96);

			using (Graphics g = Graphics.FromImage(regionMask))
			{
				g.Clear(maskColor);
				// SourceCopy makes the alpha-0 brush replace mask pixels; blending would leave
				// them unchanged.
				g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;

				var toPointF = new Func<IntPoint, PointF>(p => new PointF((float)(p.X - leftTop.X) / sizeX * width, (1f - (float)(p.Y - leftTop.Y) / sizeY) * height));
				var transparentBrush = new SolidBrush(Color.FromArgb(0, Color.White));

				// Each sub-contour of the region shape is filled with the transparent brush.
				var contours = new Contours(region.Shape).SubContours;
				foreach (Contour contour in contours)
				{
					PointF[] contourPoints = contour.Points.Select(toPointF).ToArray();
					g.FillPolygon(brush: transparentBrush, points: contourPoints);
				}

				g.Flush();
			}
			return regionMask;
		}

		/// <summary>
		/// Composites the PNGs of the listed ids that have one, in list order, onto a transparent
		/// canvas the size of the first image. It optionally masks out everything outside the
		/// region and saves the result next to the first image. Returns that path, null when no
		/// listed id has a PNG, or the first layer's own PNG when saving fails.
		/// </summary>
		string CombineDecals(List<int> indexesList, string fileIdentifier, Color baseFillColor, bool isTop, BoardRegion region, BoardRect boardRect)
		{
			using (var logScope = new ScopesLogger(errorHandlingService, false))
			{
				List<int> usedIndexes = indexesList.Where(id => decalParams.ContainsKey(id) && !string.IsNullOrEmpty(decalParams[id].PngFileName)).ToList();
				if (!usedIndexes.Any())
				{
					return null;
				}

				int first = usedIndexes.First();
				string firstLayerFileName = decalParams[first].PngFileName;

				string destFileName = GetCombinedDecalFileName(fileIdentifier, firstLayerFileName, isTop);

				using (var firstLayerImage = new Bitmap(firstLayerFileName))
				{
					logScope.Trace($"+Opened image {firstLayerFileName}: Width = {firstLayerImage.Width}, Height = {firstLayerImage.Height}");
					using (var decalImage = new Bitmap(firstLayerImage.Width, firstLayerImage.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
					{
						decalImage.SetResolution(96, 96);

						using (Graphics g = Graphics.FromImage(decalImage))
						{
							// SourceOver alpha-blends, so later ids cover earlier ones only where
							// their pixels are opaque.
							g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
							g.DrawImage(firstLayerImage, 0, 0);

							for (int i = 1; i < usedIndexes.Count(); i++)
							{
								int idx = usedIndexes[i];
								string fileName = decalParams[idx].PngFileName;
								logScope.Debug("+Include image " + fileName);

								using (var layerImage = new Bitmap(fileName))
								{
									logScope.Trace($"+Opened image {fileName}: Width = {layerImage.Width}, Height = {layerImage.Height}");
									g.DrawImage(layerImage, 0, 0);
								}
							}

							// Outside the region the mask paints magenta over the composite, and
							// MakeTransparent then clears the magenta pixels, so only the part
							// inside the region stays visible.
							if (region != null)
							{
								using (var regionMask = CreateRegionMask(firstLayerImage.Width, firstLayerImage.Height, boardRect, region, maskColor: Color.Magenta))
								{
									g.DrawImage(regionMask, 0, 0);
								}
								decalImage.MakeTransparent(Color.Magenta);
							}
						}

						try
						{
							logScope.Trace($"Saving image with Width = {decalImage.Width}, Height = {decalImage.Height}...");
							decalImage.Save(destFileName, System.Drawing.Imaging.ImageFormat.Png);
							return destFileName;
						}
						catch (Exception e)
						{
							errorHandlingService.Logger.Error("Failed to save result png using just Bitmap.Save(..) method into file: " + e.Message);
						}
					}
				}
				// Reached only after a failed save: the first layer's unmasked PNG serves as the
				// decal instead.
				return firstLayerFileName;
			}
		}

		/// <summary>
		/// Model fields are copied only when a model is given, and the PNG path only when it is not
		/// blank, so an empty destFileName leaves PngFileName unset and keeps the layer out of
		/// CombineDecals.
		/// </summary>
		LayerParams CreateLayerParams(BoardCopperLayer layer, Board3dBodyModelData model = null, string pngFileName = null)
		{
			var layerParam = new LayerParams
			{
				LayerName = layer.Name,
				PlatformLayerId = layer.PlatformLayerID,
				LayerThickness = layer.Thickness,
				LayerCopperRegions = layer.CopperRegions,
				ImageType = GetLayerImageType(layer)
			};

			if (model != null)
			{
				layerParam.ModelDisplayName = model.ModelDisplayName;
				layerParam.ModelPartName = model.ModelPartName;
				layerParam.ModelIdOnServer = model.ModelIdOnServer;
				layerParam.ModelFileHash = model.ModelFileHash;
				layerParam.Color = model.Color;
				layerParam.Opacity = model.Opacity;
			}

			if (!string.IsNullOrWhiteSpace(pngFileName))
			{
				layerParam.PngFileName = pngFileName;
			}

			return layerParam;
		}

		/// <summary>
		/// Cuts the first PNG's name at its first Top or Bottom (ignoring case) and appends the
		/// identifier, e.g. BoardTopSilk.png with Decal gives BoardDecal.png. With no match it
		/// inserts an underscore, so Silk.png gives Silk_Decal.png. The folder is kept.
		/// </summary>
		string GetCombinedDecalFileName(string fileIdentifier, string pngFileName, bool isTop)
		{
			string resultPngName = Path.GetFileNameWithoutExtension(pngFileName);
			int topBottomNameIndex = resultPngName.IndexOf(isTop ? "Top" : "Bottom", StringComparison.InvariantCultureIgnoreCase);

			string fileName =  (topBottomNameIndex < 0 ? resultPngName + "_" : resultPngName.Remove(topBottomNameIndex)) +  fileIdentifier + ".png";
			
			return Path.Combine(Path.GetDirectoryName(pngFileName), fileName);

		}

		/// <summary>
		/// The extension defaults to .prt; AddDecalImages asks for .png.
		/// </summary>
		string GetCopperLayerModelFileName(Board3dBodyModelData model, string ext = ".prt")
		{
			// To be able to visually distinguish exported models, we use model's display name instead of PartName
			return model.ModelDisplayName + ext;
		}

		/// <summary>
		/// Seeds decalParams from the board as it is: layers read from each raster image plus the
		/// non-decal layers stored on the board component. Only layers with a decal model get an
		/// entry. Nothing is loaded when the board component is missing or the board part has no
		/// images, even if non-decal layers are stored.
		/// </summary>
		private void PrefillDecalImages(MelnotroToNXShapeConverter shapeConverter)
		{
			if (decalParams.Any())
			{
				decalParams.Clear(); // It initializes just in case
			}

			Component board = assemblyPart.FindBoardComponent();
			if (board == null)
			{
				return;
			}

			ImageCollection images = boardPart?.Images;
			if (images.ToArray().Length == 0)
			{
				return;
			}

			var layers = new List<BoardCopperLayer>();
			foreach (var imageObject in images)
			{
				layers.AddRange(shapeConverter.ConvertDecalFeatureToCopperLayers(imageObject as RasterImage));
			}

			layers.AddRange(shapeConverter.ExtractNonDecalLayersFromBoard(board));

			foreach (BoardCopperLayer layer in layers)
			{
				Board3dBodyModelData model = layer.Models.FirstOrDefault(x => x.IsDecalModel());
				if (model == null)
				{
					continue;
				}

				// PngFileName is the model's file path, so CombineDecals can still use this layer
				// when AddDecalImages skips it.
				var layerParam = new LayerParams
				{
					PngFileName = model.ModelFilePath,
					ModelDisplayName = model.ModelDisplayName,
					ModelPartName = model.ModelPartName,
					ModelIdOnServer = model.ModelIdOnServer,
					ModelFileHash = model.ModelFileHash,
					ModelFilePath = model.ModelFilePath,
					Color = model.Color,
					Opacity = model.Opacity,
					LayerName = layer.Name,
					PlatformLayerId = layer.PlatformLayerID,
					LayerThickness = layer.Thickness,
					LayerCopperRegions = layer.CopperRegions,
					ImageType = GetLayerImageType(layer)
				};
				decalParams[layer.PlatformLayerID] = layerParam;
			}
		}

		/// <summary>
		/// Tests run in order: true copper gives Base, then solder gives Solder, then ids 33 and 34
		/// give Overlay, and anything else gives Paste. A layer passing several tests gets the
		/// first match.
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

			if (layer.PlatformLayerID == 33 || layer.PlatformLayerID == 34)
			{
				return DecalImageType.Overlay;
			}

			return DecalImageType.Paste;
		}

		/// <summary>
		/// Opens the committed image in a new edit builder, switches its transparency color source
		/// to Position1 and commits the change.
		/// </summary>
		private void SetTransparancy(RasterImage rasterImage, Part workPart)
		{
			NXOpen.Display.RasterImageBuilder imageBuilder;
			imageBuilder = workPart.Images.CreateRasterImageBuilder(rasterImage);
			imageBuilder.TransparencyColorOption = ImageBaseBuilder.TransparencyColorFrom.Position1;
			imageBuilder.ColorMode = ImageBaseBuilder.ImageColorModes.Color;
			imageBuilder.Commit();

			imageBuilder.Destroy();
		}
	}
}
