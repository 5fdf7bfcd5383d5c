/*
 * Renders a board's decal layers to PNG images and applies them as textures to the top and bottom
 * surfaces of the board, or of each board region, in a Creo assembly. Construction decides whether
 * any decal work is needed and pre-registers PNGs already on disk by layer ID. The Process methods
 * then generate or reuse per-layer PNGs in CreateDecalImages, crop and stack them into one image
 * per side in CombineDecals, and pass the result to CreateDecal, which picks the surface, sets its
 * appearance and attaches the texture. The layer-to-PNG map and a static naming counter are shared
 * across these steps. Texture files get unique names, are set on the surface, and are then deleted
 * from disk.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using Melnotro.Designer.Mechatronic.Contracts;
	using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
	using Melnotro.Designer.Mechatronic.Contracts.Utilities;
	using Melnotro.Designer.Mechatronic.Core.Utils;
	using Melnotro.Designer.Mechatronic.Plugin;
	using Melnotro.Designer.Mechatronic.Plugin.Common;
	using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
	using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
        using CreoApp.CreoHost;

        internal class DecalImageMaker
	{
		/// <summary>
		/// Maps a copper layer's platform ID to the PNG path for that layer. PrefillDecalImages and
		/// CreateDecalImages write it, and CombineDecals reads it, so a later entry for the same
		/// layer ID replaces an earlier one.
		/// </summary>
		private readonly Dictionary<int, string> decalImageFiles = new Dictionary<int, string>();
		private readonly BoardContext boardContext;
		private readonly List<BoardCopperLayer> copperLayers;
		private readonly bool isMultiRegion;
		/// <summary>
		/// True when any change item concerns decal geometry, a decal object or a copper layer;
		/// without it, the Process methods return early unless forced.
		/// </summary>
		private readonly bool anyDecalChanges;
		private readonly IErrorHandlingService errorHandlingService;

		/// <summary>
		/// Name given to an unnamed top surface.
		/// </summary>
		public const string TopSurfaceName = "TOP_SURFACE";

		/// <summary>
		/// Name given to an unnamed bottom surface.
		/// </summary>
		public const string BottomSurfaceName = "BOTTOM_SURFACE";

		private const string SolderKey = "Solder";
		private const string TopKey    = "Top";
		private const string BottomKey = "Bottom";

		/// <summary>
		/// Static, so every instance shares it; it is only ever incremented, by the naming code in
		/// the texture methods.
		/// </summary>
		private static int uniqePngId;

		/// <summary>
		/// Divisor from board coordinates to decal bitmap pixels, e.g. a width of 1,234,567 becomes
		/// 123 pixels after integer division.
		/// </summary>
		private const int BoardCoordToDecalBitmap = 10000;

		private readonly CreoSettingsService settingsService;

		/// <summary>
		/// PrefillDecalImages runs last because it chooses its parent component from isMultiRegion.
		/// A null BoardData leaves copperLayers null and the flag false.
		/// </summary>
		public DecalImageMaker(IList<DesignChangeItemsViewModel> changes, BoardContext boardContext, IErrorHandlingService errorHandlingService, CreoSettingsService settingsService)
		{
			this.errorHandlingService = errorHandlingService;
			this.settingsService = settingsService;

			// If there are any changes to decal layers, we should reprocess the decals.
			// Otherwise (only non-decal changes) do not reprocess the decals.
			anyDecalChanges = changes.Where(c => c.Changes.Where(item => item.ObjectType == DataChangeObjectType.DecalLayerGeometry || item.ObjectType == DataChangeObjectType.DecalLayerObject || item.ObjectType == DataChangeObjectType.CopperLayer).Any()).Any();
			this.boardContext = boardContext;
			copperLayers = boardContext.BoardData?.CopperLayers;
			isMultiRegion = boardContext.BoardData != null && MultiRegionUtilities.IsMultiRegion(boardContext.BoardData);

			PrefillDecalImages();
		}

		/// <summary>
		/// The chained constructor has already run PrefillDecalImages with the values derived from
		/// BoardData, so these overrides only affect later calls.
		/// </summary>
		public DecalImageMaker(IList<DesignChangeItemsViewModel> changes, BoardContext boardContext, List<BoardCopperLayer> copperLayersOverride, bool isMultiRegionOverride, IErrorHandlingService errorHandlingService, CreoSettingsService settingsService)
			: this(changes, boardContext, errorHandlingService, settingsService)
		{
			this.copperLayers = copperLayersOverride;
			this.isMultiRegion = isMultiRegionOverride;
		}

		/// <summary>
		/// Maps each region's decal parent component, rigid or flex, to that region's copper layers
		/// and generates the per-layer PNGs. Then, for each non-empty region rectangle, it builds
		/// and applies a top and a bottom decal, reporting progress once per rectangle.
		/// </summary>
		public void ProcessDecalMultiRegionImages(BoardAssembly assemblyExplorer, IBoardGeometryService boardGeometryService, IEnumerable<Tuple<string, BoardRect>> boardRects, ProgressIncrementEventHandler progressIncremented, bool forceUpdate = false)
		{
			using var logger = new ScopesLogger(MechatronicAddin.ErrorHandlingService, debugLevel: false);

			if (!anyDecalChanges && !forceUpdate)
			{
				return;
			}

			// Dictionary.Add throws on a duplicate key, so each component may appear only once
			// across the rigid and flex loops.
			var regionDecalParentLayers = new Dictionary<ProAssemblyComponent, List<BoardCopperLayer>>();

			foreach (var assembly in assemblyExplorer.RegionRigidAssemblies.Where(assembly => assembly.Value != null))
			{
				ProAssembly regionRigidAssembly = assembly.Value;
				string regionName = assembly.Key;

				if (regionRigidAssembly.TryFindOutlinePart(out _, out var decalParentComponent))
				{
					List<BoardCopperLayer> copperLayers = boardContext.BoardData.GetCopperLayersByRegion(regionName).ToList();
					regionDecalParentLayers.Add(decalParentComponent, copperLayers);
				}
			}

			var boardAssebmly = new BoardAssembly(boardContext);
			foreach (var kv in boardAssebmly.GetFlexAssemblyComponents())
			{
				var component = kv.Value;
				var regionName = kv.Key;

				if (component != null)
				{
					List<BoardCopperLayer> copperLayers = boardContext.BoardData.GetCopperLayersByRegion(regionName).ToList();
					regionDecalParentLayers.Add(kv.Value, copperLayers);
				}
			}

			CreateDecalImages(regionDecalParentLayers);
			logger.Trace("Decals added");

			var nameSuffix = "_" + boardContext.Assembly.DisplayName;
			int counter = 0;
			// Empty rectangles are skipped, so they neither get decals nor advance the counter or
			// the progress.
			var filteredBoardRects = boardRects.Where(r => r.Item2 != BoardRect.EmptyBoardRect);
			// The board outline's bounding box is the origin from which CombineDecals measures
			// each region's crop offset.
			var commonRect = boardGeometryService.GetShapeBoundingBox2(boardContext.BoardData.BoardOutline, true);
			foreach (var rectData in filteredBoardRects)
			{
				var regionPart = assemblyExplorer.RegionRigidParts[rectData.Item1];
				var regionExtrude = assemblyExplorer.RegionRigidPlanars[rectData.Item1];
				// A missing or unparsable BoardColor leaves the base color at 0, because TryParse
				// writes 0 on failure.
				uint baseColor = 0;
				var layerColor = DocumentProperties.GetModelStringProperty(regionPart, "BoardColor");
				if (!string.IsNullOrEmpty(layerColor))
				{
					uint.TryParse(layerColor, out baseColor);
				}

				// The counter is pre-incremented here and reused unchanged for the bottom name, so
				// both sides of a rectangle share one number, e.g. Top..._<asm>1 and
				// Bottom..._<asm>1.
				var decalImageTop = CombineDecals(commonRect, rectData.Item2, BoardCopperLayer.TopLayers, "MelnotroMCAD_DecalImageTop" + nameSuffix + ++counter);
				CreateDecal(decalImageTop, McadDecalType.BoardTop, regionPart, regionExtrude, baseColor);

				var decalImageBottom = CombineDecals(commonRect, rectData.Item2, BoardCopperLayer.BottomLayers, "MelnotroMCAD_DecalImageBottom" + nameSuffix + counter);
				CreateDecal(decalImageBottom, McadDecalType.BoardBottom, regionPart, regionExtrude, baseColor);

				progressIncremented?.Invoke();
			}
		}

		/// <summary>
		/// Applies a solder decal built from only the top or only the bottom overlay layer, cropped
		/// to the whole boardRect with no offset. The layer's first model supplies the color and
		/// opacity when set.
		/// </summary>
		public void ProcessSolderDecalImage(ProPart part, BoardCopperLayer layer, BoardRect boardRect)
		{
			// ensure decals were processed at least once (user may not have loaded VID at the moment, so the load decal is not called)
			CreateSingleRegionDecalImages(useExistingImages: true);

			var nameSuffix = "_" + boardContext.Assembly.DisplayName;
			ProFeature extrude = new AssemblyInspector(part).GetFeatures().FirstOrDefault(f => f.FeatureType == 917);
			var solderLayerModel = layer.Models.FirstOrDefault();

			var baseColor = ColorUtils.DefaultSolderColorUint;
			if (solderLayerModel != null && solderLayerModel.Color.HasValue)
			{
				baseColor = solderLayerModel.Color.Value;
			}

			double opacity = 1.0;
			if (solderLayerModel != null && solderLayerModel.Opacity.HasValue)
			{
				opacity = solderLayerModel.Opacity.Value;
			}

			if (layer.IsTopLayer())
			{
				var decalImage = CombineDecals(boardRect, boardRect, new List<int> { BoardCopperLayer.TopOverlayLayerId }, "MelnotroMCAD_DecalSolderTop" + nameSuffix);
				CreateDecal(decalImage, McadDecalType.SolderTop, part, extrude, baseColor, opacity);
			}
			else
			{
				var decalImage = CombineDecals(boardRect, boardRect, new List<int> { BoardCopperLayer.BottomOverlayLayerId }, "MelnotroMCAD_DecalSolderBottom" + nameSuffix);
				CreateDecal(decalImage, McadDecalType.SolderBottom, part, extrude, baseColor, opacity);
			}
		}

		/// <summary>
		/// Refreshes the per-layer images, applies the top and bottom decals to the board outline
		/// part, and stores the visibility flag for the next call.
		/// </summary>
		public void ProcessSingleRegionDecalImages(BoardRect boardRect, bool useExistingImages, bool forceUpdate = false)
		{
			using var logger = new ScopesLogger(MechatronicAddin.ErrorHandlingService, debugLevel: false);

			bool decalsVisible = true;
			var visible = DocumentProperties.GetModelStringProperty(boardContext.Assembly, "MelnotroMCAD_DecalsVisible");
			if (!string.IsNullOrEmpty(visible))
			{
				// Only the exact value "1" counts as visible; an absent property keeps the default
				// of true.
				decalsVisible = visible == "1";
			}

			// Example: an earlier call with copper collaboration on stored "0"; with collaboration
			// now off, this is true and the decals are rebuilt even without decal changes.
			bool resetDecalImages = !decalsVisible && !settingsService.EnableCopperCollaboration;

			if (!anyDecalChanges && !forceUpdate && !resetDecalImages)
			{
				return;
			}

			// create the decal images
			CreateSingleRegionDecalImages(useExistingImages);
			logger.Trace("Decals added");

			var nameSuffix = "_" + boardContext.Assembly.DisplayName;
			ProFeature extrude = BoardAssemblyImporter.GetBoardOutlineExtrude(boardContext.BoardOutlinePart);

			uint baseColor = 0;
			var layerColor = DocumentProperties.GetModelStringProperty(boardContext.BoardOutlinePart, "BoardColor");
			if (!string.IsNullOrEmpty(layerColor))
			{
				uint.TryParse(layerColor, out baseColor);
			}

			// add the decals to the bottom & top surfaces
			var decalImageTop = CombineDecals(boardRect, boardRect, BoardCopperLayer.TopLayers, "MelnotroMCAD_DecalImageTop" + nameSuffix);
			CreateDecal(decalImageTop, McadDecalType.BoardTop, boardContext.BoardOutlinePart, extrude, baseColor);

			var decalImageBottom = CombineDecals(boardRect, boardRect, BoardCopperLayer.BottomLayers, "MelnotroMCAD_DecalImageBottom" + nameSuffix);
			CreateDecal(decalImageBottom, McadDecalType.BoardBottom, boardContext.BoardOutlinePart, extrude, baseColor);

			// Written last, so the next call can tell whether the decals were applied with
			// collaboration on ("0") or off ("1").
			DocumentProperties.SetModelStringProperty(boardContext.Assembly, "MelnotroMCAD_DecalsVisible", settingsService.EnableCopperCollaboration ? "0" : "1");
		}

		/// <summary>
		/// Returns without action when CombineDecals produced no image or no surface is selected.
		/// Otherwise it sets the appearance before attaching the texture through the multi-region
		/// or single-region routine.
		/// </summary>
		private void CreateDecal(string pngFileName, McadDecalType decalType, ProPart part, ProFeature extrude, uint baseColor, double opacity = 1.0)
		{
			using var logger = new ScopesLogger(MechatronicAddin.ErrorHandlingService, debugLevel: false);

			if (string.IsNullOrEmpty(pngFileName))
			{
				return;
			}

			logger.Debug($"Applying {decalType} decal {pngFileName} to part {part.DisplayName}");

			var epsilon = GeometryTransformService.GetNormalEpsilon(part);
			// Top decal types take the extrude's front surface; all others take its back surface.
			ProSelection selection = decalType.IsTop() ? ExtrudeFactory.SelectFrontSurface(extrude, epsilon) : ExtrudeFactory.SelectBackSurface(extrude, epsilon);

			if (selection == null)
			{
				return;
			}

			ProModelitem mi = selection.ModelItem;

			ProAsmItem asmItem = new ProAsmItem(mi, new ProAsmcomppath());
			// if the name is null, it does not work in creo
			if (string.IsNullOrEmpty(mi.ModelItemName))
			{
				mi.ModelItemName = decalType.IsTop() ? TopSurfaceName : BottomSurfaceName;
			}

			CreateDecalAppearance(decalType, asmItem, baseColor, opacity);

			if (isMultiRegion)
			{
				CreateRFDecalTexture(pngFileName, asmItem);
			}
			else
			{
				CreateDecalTexture(pngFileName, decalType, asmItem);
			}
		}

		/// <summary>
		/// Builds a texture appearance from baseColor and opacity and sets it on the item's front
		/// side. Names carry a suffix for the decal kind, e.g. Decal_NameSolderTop for a solder top
		/// decal or Decal_NameBottom for a board bottom decal.
		/// </summary>
		private ProError CreateDecalAppearance(McadDecalType decalType, ProAsmItem asmItem, uint baseColor, double opacity)
		{
			bool isTopSurface    = decalType.IsTop();
			bool isSolder        = decalType.IsSolder();
			ProTextureAppearanceProps decalAppearance = ProTextureAppearanceProps.CreateDefault();

			// On a little-endian machine the lowest byte is red, so 0x00336699 gives red 0x99,
			// green 0x66 and blue 0x33, i.e. 0.6, 0.4 and 0.2 after dividing by 255.
			var colorBytes = BitConverter.GetBytes(baseColor);
			byte blue  = colorBytes[2];
			byte green = colorBytes[1];
			byte red   = colorBytes[0];

			decalAppearance.Color   = new ProColor(red / 255.0, green / 255.0, blue / 255.0);
			// Transparency is the complement of opacity, e.g. an opacity of 0.8 gives 0.2.
			decalAppearance.Transparency = 1 - opacity;

			string surfaceNameSuffix = (isSolder ? SolderKey : string.Empty) +
			                           (isTopSurface ? TopKey : BottomKey);

			decalAppearance.Name         = new ProPath("Decal_Name"         + surfaceNameSuffix);
			decalAppearance.Label        = new ProPath("Decal_Label"        + surfaceNameSuffix);
			decalAppearance.Description  = new ProPath("Decal_Desc"         + surfaceNameSuffix);
			decalAppearance.Keywords     = new ProPath("Decal_Key"          + surfaceNameSuffix);

			//Appearance shared by solder works for Creo in a special way, so we need to init Side appearance for every asmItem instead of assembly.
			return asmItem.SetTextureSideAppearance(ProSurface.Side.FRONT, decalAppearance);
		}

		/// <summary>
		/// Increments index before each try and stops at the first name not on disk. For example,
		/// base abc, index 3 and .png try abc4.png, then abc5.png. Because index is passed by ref,
		/// the caller keeps the last number used.
		/// </summary>
		private string GetFirstNonExistingName(string nameWitoutExtenstion, ref int index, string extenstion)
		{
			string newPngFileName = "";
			do
			{
				newPngFileName = nameWitoutExtenstion + ++index + extenstion;
			} while (File.Exists(newPngFileName));

			return newPngFileName;
		}

		/// <summary>
		/// Renames the rendered PNG to a fresh numbered name, sets it as the texture and deletes
		/// it. Numbering continues from the index in the surface's current decal file name when
		/// there is one, and otherwise from the shared static counter.
		/// </summary>
		private ProError CreateDecalTexture(string pngFileNameToSetup, McadDecalType decalType, ProAsmItem asmItem)
		{
			string currentPngFileName     = (string)asmItem.GetTextureSide(ProSurface.Side.FRONT).DecalPath;
			bool   isWindchillServer      = !string.IsNullOrEmpty(ProFileManagement.ActiveWindchillServer);
			string oldPngFileName         = pngFileNameToSetup;
			var extenstion                = Path.GetExtension(pngFileNameToSetup);
			// The base name has no directory, so the candidate names, their existence checks and
			// the move below all resolve against the process's current directory.
			var pngFileNameWithoutExt     = Path.GetFileNameWithoutExtension(pngFileNameToSetup);

			if (!currentPngFileName.Any())
			{
				pngFileNameToSetup = GetFirstNonExistingName(pngFileNameWithoutExt, ref uniqePngId, extenstion);
			}
			else
			{
				// Removing the base name leaves the index, e.g. current decal7.png with base decal
				// leaves "7", so the next candidate is decal8.png. A non-numeric remainder
				// restarts at 0, giving decal1.png.
				var currrentPngFileNameWithoutExt = Path.GetFileNameWithoutExtension(currentPngFileName).Replace(pngFileNameWithoutExt, "");
				if (string.IsNullOrEmpty(currrentPngFileNameWithoutExt) || !int.TryParse(currrentPngFileNameWithoutExt, out var lastPngFileIndex))
				{
					lastPngFileIndex = 0;
				}

				pngFileNameToSetup = GetFirstNonExistingName(pngFileNameWithoutExt, ref lastPngFileIndex, extenstion);
				// The previously applied file is deleted only when no Windchill server is active
				// and it is not the file being set up now.
				if (!isWindchillServer && oldPngFileName != currentPngFileName)
				{
					//Every decal Solder (top or Bottom) needs uniqe name and default name generator always give the same name. To have unique name we use lastPngFileIndex
					File.Delete(currentPngFileName);
				}
			}

			try
			{
				// Any file at the target is deleted first, since File.Move throws when the
				// destination exists; a failed delete or move is logged and processing continues.
				if (File.Exists(pngFileNameToSetup))
				{
					File.Delete(pngFileNameToSetup);
				}

				File.Move(oldPngFileName, pngFileNameToSetup);
			}
			catch (Exception e)
			{
				errorHandlingService.Logger.Error(e, "Failed to update '" + pngFileNameToSetup + "' due to " + e.Message);
			}

			// With copper collaboration on, only solder decals get a texture; board decals are
			// skipped and 0 is returned.
			var result = !settingsService.EnableCopperCollaboration || decalType.IsSolder() ? SetTextureProperties(asmItem, pngFileNameToSetup) : 0;
			File.Delete(pngFileNameToSetup);

			return result;
		}

		/// <summary>
		/// Prefixes names with the shared counter instead of suffixing them. Before the move, it
		/// deletes every file in the project's local folder whose name ends with the chosen name.
		/// </summary>
		private ProError CreateRFDecalTexture(string pngFileName, ProAsmItem asmItem)
		{
			string currentPngFileName = (string)asmItem.GetTextureSide(ProSurface.Side.FRONT).DecalPath;
			bool isWindchillServer = !string.IsNullOrEmpty(ProFileManagement.ActiveWindchillServer);
			string oldPngFileName = pngFileName;
			if (!currentPngFileName.Any() || isWindchillServer)
			{
				do
				{
					// Each retry prefixes another number to the previous result, e.g. decal.png
					// becomes 13decal.png and, if that exists, 1413decal.png.
					pngFileName = ++uniqePngId + Path.GetFileNameWithoutExtension(pngFileName) + Path.GetExtension(pngFileName);
				} while (File.Exists(pngFileName));
			}

			// With no current texture, pngFileName is already a bare generated name. Otherwise the
			// directory is dropped, leaving the original or, on a Windchill server, the generated
			// file name.
			var filepath = !currentPngFileName.Any() ? pngFileName : Path.GetFileName(pngFileName);
			string newPngFileName = ++uniqePngId + filepath;
			// Delete any file which already exists which contains the same path.
			var existingfiles = Directory.EnumerateFiles(boardContext.Configuration.Project.LocalFolder, $"*{filepath}");
			// The pattern *name also matches counter-prefixed copies of the same name, so earlier
			// copies are removed as well.
			foreach (var file in existingfiles)
			{
				if (File.Exists(file))
				{
					File.Delete(file);
				}
			}

			// Unlike CreateDecalTexture, this move is not inside a try block, so a failure
			// propagates to the caller.
			File.Move(oldPngFileName, newPngFileName);
			// The texture gets the moved file.
			var result = SetTextureProperties(asmItem, newPngFileName);
			File.Delete(newPngFileName);

			return result;
		}

		/// <summary>
		/// Points the front side's decal path at the PNG and applies one default decal placement;
		/// only the placement call's result is returned.
		/// </summary>
		private ProError SetTextureProperties(ProAsmItem asmItem, string pngFileName)
		{
			var decalProps = new ProTextureProps
			{
				  DecalPath = new ProCharPath(pngFileName)
			};

			asmItem.SetTextureSide(ProSurface.Side.FRONT, decalProps);

			ProTexturePlacementProps placementProps = ProTexturePlacementProps.CreateDefaultDecal();

			var placement = new List<ProTexturePlacementProps>
			{
				 placementProps
			};

			return asmItem.SetTextureSidePlacement(ProSurface.Side.FRONT, placement);
		}

		/// <summary>
		/// Pairs the board outline component with this instance's copper layers in a one-entry map
		/// for CreateDecalImages.
		/// </summary>
		private void CreateSingleRegionDecalImages(bool useExistingImages)
		{
			var boardOutlineComponents = new Dictionary<ProAssemblyComponent, List<BoardCopperLayer>>
			{
				{ boardContext.BoardOutlineComponent, this.copperLayers }
			};

			CreateDecalImages(boardOutlineComponents, useExistingImages);
		}

		/// <summary>
		/// For each decal model on a top or bottom layer, converts or reuses a PNG named after the
		/// model in the decals folder. It records the PNG by layer ID and stores the layer info on
		/// each component whose layer list has a layer with the same ID and name.
		/// </summary>
		private void CreateDecalImages(Dictionary<ProAssemblyComponent, List<BoardCopperLayer>> assemblyComponentsToStoreLayers, bool useExistingImages = false)
		{
			using var logger = new ScopesLogger(MechatronicAddin.ErrorHandlingService, debugLevel: false);

			foreach (var layer in copperLayers.Where(l => l.IsTopLayer() || l.IsBottomLayer()))
			{
				// Without useExistingImages, a model needs a file path because its SVG is
				// converted. With it, paths are recorded even when no PNG exists, and
				// CombineDecals checks this only for the first layer.
				foreach (var model in layer.Models.Where(x => x.IsDecalModel() && (useExistingImages || !string.IsNullOrEmpty(x.ModelFilePath))))
				{
					var storagePath = DecalStoragePath();
					if (!Directory.Exists(storagePath))
					{
						Directory.CreateDirectory(storagePath);
					}

					var destinationPath = Path.Combine(storagePath, model.ModelDisplayName + ".png");
					if (!useExistingImages)
					{
						SVGModelFactory.ConvertLayerModelSvgToPng(model, layer, destinationPath, splitIntersectsBounds: false, errorHandlingService);
					}

					// When a layer has several decal models, the last one processed wins.
					decalImageFiles[layer.PlatformLayerID] = destinationPath;

					var pairsToAddDecalInfo = assemblyComponentsToStoreLayers.Where(pair => pair.Value.HasLayerWithIdAndName(layer.PlatformLayerID, layer.Name));
					foreach (var pairToAddDecalInfo in pairsToAddDecalInfo)
					{
						BoardDecalLayeringFactory.AddOrUpdateLayerInfoToBoardComponent(pairToAddDecalInfo.Key, layer, model, Path.GetExtension(destinationPath));
					}
				}
			}
		}

		private string DecalStoragePath()
		{
			return Path.Combine(boardContext.DownloadedModelsFolderPath, "decals");
		}

		/// <summary>
		/// Stacks the requested layers' PNGs into one image the size of boardRect, cropped from the
		/// whole-board images, and returns its path. It returns null when no layer has an image and
		/// an empty string when the first layer's file is missing; CreateDecal skips both.
		/// </summary>
		private string CombineDecals(BoardRect commonRect, BoardRect boardRect, IEnumerable<int> layerIds, string fileIdentifier)
		{
			var layersToUse = layerIds.Where(id => decalImageFiles.ContainsKey(id)).ToList();
			if (!layersToUse.Any())
			{
				return null;
			}

			// make sure overlay is drawn after solder
			var overlayindex = layersToUse.FindIndex(BoardCopperLayer.IsSilkscreen);
			// Only the first silkscreen and the first solder positions are compared and swapped;
			// all other layers keep their order.
			var solderindex  = layersToUse.FindIndex(BoardCopperLayer.IsSolder);
			if (overlayindex != -1 && solderindex != -1 && overlayindex < solderindex)
			{
				ListUtils.Swap(layersToUse, overlayindex, solderindex);
			}

			// the rect size  are in board coordinates, so we need to translate back to pixels
			var height          = boardRect.Size.Y / BoardCoordToDecalBitmap;
			// Example: a rect of 2,000,000 by 1,000,000 board units yields a 200 by 100 pixel
			// image.
			var width           = boardRect.Size.X / BoardCoordToDecalBitmap;

			// assume all layers have the png in the same size, so we only wrap the first one
			int firstLayerId = layersToUse.First();
			// Only the first layer's file is checked and loaded, and its height drives the
			// vertical offset.
			var file = decalImageFiles[firstLayerId];

			// we do not have this file (this could happen in cases where there is a feature but no decal svg (red dome))
			if (!System.IO.File.Exists(file))
			{
				return string.Empty;
			}
			using var decalImage = new Bitmap(file);

			using var combinedImage = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			combinedImage.SetResolution(96, 96);

			// since the input pics are in the whole board size, we need to cut a portion based on the rectangle
			var xOffset = isMultiRegion ? (boardRect.Location.X - commonRect.Location.X) / BoardCoordToDecalBitmap : 0;

			// the vertical coords in bitmap are from upper left corner, in the board area they are from bottom left corner
			// we flip here from where the rect's bottom line starts to where the top line starts (since our svg content's region are on top)
			var yOffset = isMultiRegion ? decalImage.Height - height - ((boardRect.Location.Y - commonRect.Location.Y) / BoardCoordToDecalBitmap) : 0;

			// Example: a 500-pixel-tall source, a 200-pixel-tall rect and a rect 1,000,000 units
			// above the common origin give a yOffset of 500 - 200 - 100 = 200. In single-region
			// mode both offsets are 0, so the crop starts at the top-left corner.
			Rectangle layerImagerect = new Rectangle(0, 0, width, height);
			Rectangle boardSelectionRect = new Rectangle(xOffset, yOffset, width, height);

			// store all with the png name
			var fileName = Path.GetFileName(file);
			// The combined name derives from the first layer's file name but is placed in the
			// downloaded models folder, not the decals folder.
			var pngFileName = Path.Combine(boardContext.DownloadedModelsFolderPath, fileName);

			var combinedDecalFileName = GetCombinedDecalFileName(fileIdentifier, pngFileName);

			ImagingUtils.CombineImages(layersToUse.Select(i => decalImageFiles[i]).ToList(),
				combinedDecalFileName,
				boardSelectionRect,
				layerImagerect,
				errorHandlingService);

			return combinedDecalFileName;
		}

		/// <summary>
		/// Keeps the text up to and including the second underscore, then appends the identifier
		/// and the project name. It truncates that name and appends its hex hash.
		/// </summary>
		private string GetCombinedDecalFileName(string fileIdentifier, string pngFileName)
		{
			var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(pngFileName);

			// With fewer than two underscores, the second IndexOf returns -1, so Remove(0) keeps
			// nothing and the name starts with the identifier.
			var firstUnderscoreIndex = fileNameWithoutExtension.IndexOf("_");

			// xyz-proc_pcb_TOP_SURFACE_png-1311916163762950.png
			// 	==> xyz-proc_pcb_MelnotroMCAD_DecalImageTop_
			var indexOfSecondUnderscore = fileNameWithoutExtension.IndexOf("_", firstUnderscoreIndex + 1);

			var firstPartWithFileIdentifier = fileNameWithoutExtension.Remove(indexOfSecondUnderscore + 1) + fileIdentifier;

			var combinedName = firstPartWithFileIdentifier + this.boardContext.Configuration.Project.Name;
			var combinedHash = combinedName.GetHashCode().ToString("X");
			// The name is cut so it fits in 31 characters together with the hash, e.g. an
			// 8-character hash leaves 23. The hash is computed from the untruncated name.
			var finalName = CopperLayersWorkshop.ValidateCreoFileName(combinedName.Substring(0, Math.Min(combinedName.Length, 31 - combinedHash.Length)) + combinedHash, combinedHash);

			var combinedDecalFileName = Path.Combine(Path.GetDirectoryName(pngFileName), finalName + ".png");

			return combinedDecalFileName;
		}

		/// <summary>
		/// Registers PNGs already in the decals folder, using the layer info stored on the board
		/// outline component or, in multi-region mode, on the decal parent of the first rigid
		/// region. Layers whose file is missing stay out of the map.
		/// </summary>
		private void PrefillDecalImages()
		{
			var parentComponent = boardContext.BoardOutlineComponent;
			if (isMultiRegion)
			{
				var boardAssembly = new BoardAssembly(boardContext);
				var firstRigidAssembly = boardAssembly.RegionRigidAssemblies.Values.FirstOrDefault();
				if (firstRigidAssembly == null)
				{
					return;
				}

				if (!firstRigidAssembly.TryFindOutlinePart(out _, out parentComponent))
				{
					return;
				}
			}

			if (parentComponent == null)
			{
				return;
			}

			var copperLayers = BoardDecalLayeringFactory.RetriveAllCopperLayersFromBoardComponent(parentComponent);
			foreach (var copperLayer in copperLayers)
			{
				// Only the first decal model of each layer counts; its path is built from
				// ModelPartName plus the stored extension.
				var decalModel = copperLayer.Models.FirstOrDefault(x => x.IsDecalModel());
				if (decalModel != null)
				{
					var fileName  = decalModel.ModelPartName;
					var filePath  = Path.Combine(DecalStoragePath(), fileName + decalModel.ModelFileExtension);
					if (File.Exists(filePath))
					{
						decalImageFiles[copperLayer.PlatformLayerID] = filePath;
					}
				}
			}
		}
	}
}
