/*
 * Builds the board's region structure in the CAD model and supplies the helpers that structure
 * depends on. For each board region it gets a part by name or creates one. A flex region's part
 * goes straight into the board assembly. A rigid region's part goes into a subassembly of the same
 * name, which is then added to the board assembly. Each added component is tagged with the region
 * name, and then the region sketch and planar are built on the part. Sheet-metal parts come from
 * the session, from a new model, or from the newest local copy of the sheetmetaltemplate file.
 * Reused parts and assemblies first lose their generated features. The boardContext field must be
 * set before these methods run, and assemblyExplorer and regions are rebuilt only after every
 * component exists.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using Melnotro.Designer.Mechatronic.Contracts;
	using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
	using Melnotro.Designer.Mechatronic.Contracts.Composition;
	using static Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils;
	using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
	using Melnotro.Designer.Mechatronic.Contracts.Sketches;
	using Melnotro.Designer.Mechatronic.Contracts.Utilities;
	using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
	using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
	using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
	using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
	using CreoApp.CreoHost;
	using IO = System.IO;

	internal partial class BoardAssemblyImporter : IDisposable
	{
		#region Public methods

		/// <summary>
		/// Only logs a warning and never throws. The warning fires when the area lies on at least
		/// one qualifying flex region but on no qualifying rigid region. A region qualifies when
		/// its name is a key in regions, assemblyExplorer finds its region part, and
		/// GetRegionPlanars has an entry for its name.
		/// </summary>
		private static void ValidateBoardAreaIsOnFlexRegion(
			BoardArea boardArea,
			BoardContext boardContext,
			BoardPoint[] boardAreaPoints,
			BoardAssembly assemblyExplorer,
			Dictionary<BoardRegion, ComplexShape> regions)
		{
			bool areallyIsOnFlexRegion = false;
			// First pass looks for a qualifying flex region under the area; finding one is enough,
			// so the loop stops early.
			foreach (BoardRegion region in boardContext.BoardData.BoardRegions.Values.Where(r => r.IsFlex))
			{
				if (regions.Keys.Any(r => r.Name == region.Name) && assemblyExplorer.FindRegionPart(boardContext, region, out _, out _, out _) != null && assemblyExplorer.GetRegionPlanars().ContainsKey(region.Name))
				{
					if (TopologyHelper.IsShapeOnRegion(region.Shape, boardArea.Shape, boardAreaPoints))
					{
						areallyIsOnFlexRegion = true;
						break;
					}
				}
			}

			if (!areallyIsOnFlexRegion)
			{
				return;
			}

			// Second pass: any qualifying non-flex region under the area cancels the warning.
			foreach (BoardRegion region in boardContext.BoardData.BoardRegions.Values.Where(r => !r.IsFlex))
			{
				if (regions.Keys.Any(r => r.Name == region.Name) && assemblyExplorer.FindRegionPart(boardContext, region, out _, out _, out _) != null && assemblyExplorer.GetRegionPlanars().ContainsKey(region.Name))
				{
					if (TopologyHelper.IsShapeOnRegion(region.Shape, boardArea.Shape, boardAreaPoints))
					{
						return;
					}
				}
			}

			CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(
				string.Format(Plugin.Properties.LocalizedStrings.MessageCannotAddBoardAreaToFlexBoardRegion0, boardArea.Designator),
				LogEntry.LogType.Source);
		}

		#endregion Public methods

		#region Private fields

		private const double DefaultRelativeAccuracy = 0.0001;
		private const double DefaultPartAbsoluteAccuracy = 0.00002;
		/// <summary>
		/// Macro run through CreoApplication.ApiLoadMacro when no Windchill server is active. It
		/// creates a sheet-metal part named sheetmetaltemplate, saves it in the current directory
		/// and closes the window.
		/// </summary>
		private const string CreateSheetmetalPartMacro =
			"~Command `ProCmdWinCloseGroup`;" +
			"~Command `ProCmdModelNew`;" +
			"~Select `new` `part` 1 `Sheetmetal`;" +
			"~Input `new` `InputPanel1` `sheetmetaltemplate`;" +
			"~Update `new` `InputPanel1` `sheetmetaltemplate`;" +
			"~Activate `new` `OK`;" +
			"~Timer `UI Desktop` `UI Desktop` `EmbedBrowserTimer`;" +
			"~Command `ProCmdModelSave`;" +
			"~Activate `file_saveas` `Current Dir`;" +
			"~Activate `file_saveas` `OK`;" +
			"~Command `ProCmdWinCloseGroup`;";

		/// <summary>
		/// Used with an active Windchill server when no sheetmetaltemplate part can be retrieved.
		/// BackupOpenedPartMacro is appended to it so the new part gets written to the local
		/// folder.
		/// </summary>
		private const string WhindchillCreateAndSaveSheetmetalPartMacro =
			"~Command `ProCmdWinCloseGroup` ;" +
			"~Command `ProCmdModelNew` ;" +
			"~Select `new` `part` 1 `Sheetmetal` ;" +
			"~Input `new` `InputPanel1` `sheetmetaltemplate` ;" +
			"~Update `new` `InputPanel2` `sheetmetaltemplate` ;" +
			"~Activate `new` `OK` ;" +
			"~Timer `UI Desktop` `UI Desktop` `EmbedBrowserTimer` ;";

		/// <summary>
		/// Used with an active Windchill server when a sheetmetaltemplate part can already be
		/// retrieved. It opens sheetmetaltemplate.prt, and the appended backup macro then writes it
		/// locally.
		/// </summary>
		private const string WhindchillOpenAndSaveSheetmetalPartMacro =
			"~Command `ProCmdWinCloseGroup` ;" +
			"~Command `ProCmdModelOpen` ;" +
			"~Input `file_open` `Inputname` `sheetmetaltemplate.prt` ;" +
			"~Update `file_open` `Inputname` `sheetmetaltemplate.prt` ;" +
			"~Command `ProFileSelPushOpen_Standard@context_dlg_open_cmd` ;";

		/// <summary>
		/// Format string whose two placeholders both receive the project local folder with its
		/// backslashes doubled; it backs up the open model there and closes the window.
		/// </summary>
		private const string BackupOpenedPartMacro =
			"~Command `ProCmdModelBackup` ;" +
			"~Input `file_saveas` `Inputname` `{0}` ;" +
			"~Update `file_saveas` `Inputname` `{1}` ;" +
			"~Activate `file_saveas` `OK` ;" +
			"~Command `ProCmdWinCloseGroup` ;";

		/// <summary>
		/// Base name probed on disk as sheetmetaltemplate.prt.1, .prt.2 and so on.
		/// </summary>
		private const string SheetmetalTemplatePartName = "sheetmetaltemplate";

		private const int LargeOffsetValueForSurfacesConstraint = 100000;
		private const int MinimalInflateOffset = 1000;

		private const int SketchWithArcsInflateRatio = 3;

		private const int MaxAttemptsToInflateSplitAreaSketch = 5;

		private const int FeatNameMaxLength = 25;

		private const string GLOBALCSYSDEFAULTNAME = "GLOBAL_DEFAULT";
		private const string ECADPARTCSYSNAME = "ECAD_DEFAULT";

		private const string ComponentDesignatorSeparator = "; ";

		private Hosting.ReferenceDescriptor backSurfaceReference;
		private Hosting.ReferenceDescriptor frontSurfaceReference;

		private Hosting.ReferenceDescriptor datumXEdgeReference;
		private Hosting.ReferenceDescriptor datumYEdgeReference;

		/// <summary>
		/// Read by the part, template and bending-line methods, so it must be assigned before any
		/// of them run.
		/// </summary>
		private BoardContext boardContext;

		/// <summary>
		/// Replaced once all region components exist, so that lookups see the newly added parts.
		/// </summary>
		private BoardAssembly assemblyExplorer;

		private GeometryTransformService partTransformService;

		private GeometryTransformService rootTransformService;

		private BoardDesignData emptyDesignData;

		private IComponentCompositionService compositionService;

		private SerializedCreoComponentStorage storage;

		private IErrorHandlingService errorHandlingService;

		private ICreoHostingService creoHostingService;

		private ServerSettingsLazyCache serverSettingsCache;

		private IDesignChangesPolicy designChangesPolicy;
		private PartsLibrary partsLibrary;
		private IBoardGeometryService boardGeometryService;
		private IDesignChangeDetectionService designChangeDetectionService;
		private IMeasurementUnitsService measurementUnitsService;
		private IServerConnectionService serverConnectionService;
		private IAnalyticsService analyticsService;
		private IDesignShapeService designShapeService;
		private CreoSettingsService settingsService;
		private ISketchSmartModificationService sketchSmartModificationService;
		private bool forceBoardCoreThicknessUpdate;
		/// <summary>
		/// Region-to-shape map, refreshed from RegionHelper.GetRegions after the region components
		/// are created.
		/// </summary>
		private Dictionary<BoardRegion, ComplexShape> regions;

		#endregion Private fields

		#region Private methods

		/// <summary>
		/// Returns the bending lines whose AffectedRegions contain this region's name, ordered by
		/// the distance from each line's middle point to a reference point. For a root region (no
		/// SplitLineToParent) the reference is the first child split line and the order is nearest
		/// first. For a child region the reference is its parent split line and the order is
		/// farthest first. For example, distances 2, 5 and 9 give 2, 5, 9 for a root and 9, 5, 2
		/// for a child.
		/// </summary>
		private List<BendingLine> GetRegionBendingLines(RegionInfo regionInfo, List<RegionInfo> regionInfoList)
		{
			using (new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
			{
				var regionBendingLines = new List<BendingLine>();

				// With no bending lines at all, the result is an empty list, not null.
				if (this.boardContext.BoardData.BoardBendingLines == null)
				{
					return regionBendingLines;
				}

				foreach (BendingLine item in this.boardContext.BoardData.BoardBendingLines)
				{
					// Null entries and lines with no AffectedRegions are skipped.
					if (item?.AffectedRegions != null && item.AffectedRegions.Contains(regionInfo.BoardRegion.Name))
					{
						regionBendingLines.Add(item);
					}
				}

				// Zero or one line needs no ordering.
				if (regionBendingLines.Count() <= 1)
				{
					return regionBendingLines;
				}

				BoardPoint fromPoint;
				if (regionInfo.SplitLineToParent == null)
				{
					SplitLine firstSplitLineToChild = GetFirstSplitLineToChild(regionInfo, regionInfoList);
					// A root region with no child has no reference point, so the matches are
					// returned in their original order after a warning.
					if (firstSplitLineToChild == null)
					{
						this.errorHandlingService.Logger.Warn("Cannot sort bending lines for region '" + regionInfo.BoardRegion.Name + "'");
						return regionBendingLines;
					}

					fromPoint = firstSplitLineToChild.MiddlePoint;
				}
				else
				{
					fromPoint = regionInfo.SplitLineToParent.MiddlePoint;
				}

				// The sort key is the length of the segment from the line's middle point to
				// fromPoint, which is their distance.
				IOrderedEnumerable<BendingLine> sortedLines =
					regionBendingLines.OrderBy(i => new BoardLine(i.MiddlePoint, fromPoint).Length);

				return
					(regionInfo.SplitLineToParent == null ? sortedLines : sortedLines.Reverse()).ToList();
			}
		}

		/// <summary>
		/// Returns the SplitLineToParent of the first other region in the list that names this
		/// region on either side of that split line, or null when no such region exists. List order
		/// therefore decides which split line is chosen.
		/// </summary>
		internal static SplitLine GetFirstSplitLineToChild(RegionInfo regionInfo, List<RegionInfo> regionInfoList)
		{
			var regionName = regionInfo.BoardRegion.Name;
			var relatedChild = regionInfoList.FirstOrDefault(x => x.BoardRegion.Name != regionName && (x.SplitLineToParent?.LeftRegionName == regionName || x.SplitLineToParent?.RightRegionName == regionName));
			return relatedChild?.SplitLineToParent;
		}

		/// <summary>
		/// Keeps only valid planar surfaces of the feature whose normal equals (0, 0, 1) within the
		/// transform service's NormalEpsilon and that have at least one contour edge. Surfaces
		/// facing -Z or tilted beyond the epsilon are dropped.
		/// </summary>
		internal static List<ProGeometryItem> GetFrontSurfacesFromSplitLineFeature(ProFeature splitLineFeature, GeometryTransformService transformService)
		{
			var surfaces =
				splitLineFeature
				.GetGeometryItems(ProType.PRO_SURFACE)
				.ToList()
				.Where(s => s.GeometryData.SurfaceData.Type == ProSrftype.PRO_SRF_PLANE && s.IsValid)
				.ToList();

			var zeroAxisVector = new Point3D(0, 0, 1);

			var selected = new List<ProGeometryItem>();
			foreach (ProGeometryItem geometryItem in surfaces)
			{
				ProSurface surface = geometryItem.ToSurface();
				if (surface.Normal.Equals(zeroAxisVector, transformService.NormalEpsilon) && surface.ContourEdges.Any())
				{
					selected.Add(geometryItem);
				}
			}

			return selected;
		}

		private ProPart CreateFlexPart(string flexPartFileName)
		{
			return RetrieveSheetMetalPart(flexPartFileName);
		}

		/// <summary>
		/// templateCube may be null; in that case nothing is created, but the part is still
		/// regenerated.
		/// </summary>
		public void CreateTemplateCubeFeature(TemplateCube templateCube, ProPart retPart)
		{
			ProSolid solidPart = retPart.AsSolid();
			templateCube?.Create(solidPart, this.rootTransformService);
			retPart.Regenerate();
		}

		/// <summary>
		/// Strips generated content so the part can be reused. It removes holes, split areas,
		/// bends, unbends, datum points, and datum planes or coordinate systems whose lower-cased
		/// names start with the DatumPlaneFeatures prefixes. It also removes features of type 917,
		/// and features of types 949 or 942 when removePlanarWithSketch is set or their Region
		/// property is empty. All matches are collected first and removed in one RemoveAll call.
		/// </summary>
		internal static void CleanPart(ProPart part, bool removePlanarWithSketch = false)
		{
			var inspector = new AssemblyInspector(part);
			var featuresToRemove = inspector
				.GetFeatures()
				.Where(f => f.FeatureType == 917
				|| BoardAssembly.IsHoleType(f)
				|| f.FeatureType == (int)ProFeatureType.PRO_FEAT_SPLIT_AREA
				|| f.FeatureType == (int)ProFeatureType.PRO_FEAT_BEND
				|| f.FeatureType == (int)ProFeatureType.PRO_FEAT_UNBEND
				|| f.FeatureType == (int)ProFeatureType.PRO_FEAT_DATUM_POINT
				|| (f.FeatureType == (int)ProFeatureType.PRO_FEAT_DATUM && f.ModelItemName.ToLower().StartsWith(DatumPlaneFeatures.DatumNamePrefix))
				|| (f.FeatureType == (int)ProFeatureType.PRO_FEAT_CSYS && f.ModelItemName.ToLower().StartsWith(DatumPlaneFeatures.CoordinateSystemNamePrefix))
				|| (f.FeatureType == 949 && (removePlanarWithSketch || DocumentProperties.GetStringProperty(f, "Region") == string.Empty))
				|| (f.FeatureType == 942 && (removePlanarWithSketch || DocumentProperties.GetStringProperty(f, "Region") == string.Empty))
			).ToList();
			ProFeature.RemoveAll(featuresToRemove);
		}

		/// <summary>
		/// The part is looked up in session first, then created with ProPart.CreateNew, and only if
		/// that also fails is the template copied to disk and retrieved again. Accuracy update and
		/// cleaning run on every path, so a reused part loses its earlier generated features.
		/// </summary>
		private ProPart RetrieveSheetMetalPart(string partFileName)
		{
			using (new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
			{
				ProPart part = ProModel.RetrieveByName(partFileName, ProModel.MdlType.PRO_PART)?.AsPart();
				if (part == null)
				{
					part = ProPart.CreateNew(partFileName, true, true, true);
					if (part == null)
					{
						CreateAndCopyDefaultSheetMetalTemplate(partFileName);
						part = ProModel.RetrieveByName(partFileName, ProModel.MdlType.PRO_PART)?.AsPart();
					}

					// Default datum planes are added only to a part that was just created; a part
					// found on the first lookup keeps its own.
					if (part != null && !DatumPlaneFeatures.CreateDefaultDatumPlanes(part, false, true))
					{
						throw new InformationMessageException("Failed to create part '" + partFileName + "'");
					}
				}

				if (part == null)
				{
					throw new InformationMessageException("Part '" + partFileName + "' cannot be created");
				}

				UpdatePartAccuracy(boardContext, part, false);
				CleanPart(part);

				return part;
			}
		}

		/// <summary>
		/// Requires sheetmetaltemplate.prt.1 in the project local folder. If the file is missing, a
		/// macro is started to produce it and an exception is thrown on both branches, so the user
		/// has to pull the board again. When the file exists, the newest template version is copied
		/// to the part's .prt.1 file, overwriting any file already there.
		/// </summary>
		private void CreateAndCopyDefaultSheetMetalTemplate(string partFileName)
		{
			bool isWindchillWorkspace = !string.IsNullOrEmpty(ProFileManagement.ActiveWindchillServer);

			var defaultTemplateFile = System.IO.Path.Combine(boardContext.Configuration.Project.LocalFolder, SheetmetalTemplatePartName + ".prt.1");
			if (!System.IO.File.Exists(defaultTemplateFile))
			{
				if (isWindchillWorkspace)
				{
					// Backslashes are doubled because the folder is embedded in macro text.
					var localFolder = boardContext.Configuration.Project.LocalFolder.Replace("\\", "\\\\");
					if (ProModel.RetrieveByName(SheetmetalTemplatePartName, ProModel.MdlType.PRO_PART) == null)
					{
						CreoApplication.ApiLoadMacro(WhindchillCreateAndSaveSheetmetalPartMacro + string.Format(BackupOpenedPartMacro, localFolder, localFolder));
					}
					else
					{
						CreoApplication.ApiLoadMacro(WhindchillOpenAndSaveSheetmetalPartMacro + string.Format(BackupOpenedPartMacro, localFolder, localFolder));
					}

					throw new Exception(
						"sheetmetaltemplate.prt part file is not found in "
						+ boardContext.Configuration.Project.LocalFolder +
						" folder. Please create that sheetmetal part template in there and pull your board again.");
				}

				CreoApplication.ApiLoadMacro(CreateSheetmetalPartMacro);
				throw new Exception(
					"The sheetmetaltemplate.prt part file is not found in "
					+ boardContext.Configuration.Project.LocalFolder +
					" folder. CoDesigner is going to create that template automatically in parallel now. Please close this error dialog and do pull your board again.");
			}

			// May return a higher version such as .prt.3, not the .prt.1 file checked above.
			string sheetMetalTemplateFile = this.GetSheetMetalTemplateFile();
			if (!IO.File.Exists(sheetMetalTemplateFile))
			{
				throw new Exception("Sheet Metal template file cannot be found: " + sheetMetalTemplateFile);
			}

			var destPartVersionFile = IO.Path.Combine(boardContext.Configuration.Project.LocalFolder, partFileName + ".prt.1");
			try
			{
				IO.File.Copy(sheetMetalTemplateFile, destPartVersionFile, true);
				CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(Plugin.Properties.LocalizedStrings.MessageCreatedAndUsedDefaultSheetmetalTemplate, LogEntry.LogType.Source);
			}
			catch
			{
				// Any copy failure is replaced by an exception carrying the localized message with
				// the source and destination paths.
				throw new Exception(
				string.Format(
					LocalizedStrings.ErrorCannotCopySheetmetalTemplateFile01,
					/*0*/sheetMetalTemplateFile,
					/*1*/destPartVersionFile));
			}
		}

		/// <summary>
		/// Probes .prt.1, .prt.2 and onward, stopping at the first missing number, and returns the
		/// last path that existed. For example, with .1 and .2 present and .3 absent it returns the
		/// .2 path. Its caller only runs it after confirming that .prt.1 exists.
		/// </summary>
		private string GetSheetMetalTemplateFile()
		{
			string sheetMetalTemplateFile = "";
			var tempId = 1;

			while (true)
			{
				string sheetMetalTemplateTempFile = System.IO.Path.Combine(
					boardContext.Configuration.Project.LocalFolder,
					string.Format("{0}.prt.{1}", SheetmetalTemplatePartName, tempId));

				if (!IO.File.Exists(sheetMetalTemplateTempFile))
				{
					break;
				}

				sheetMetalTemplateFile = sheetMetalTemplateTempFile;
				tempId++;
			}

			return sheetMetalTemplateFile;
		}

		/// <summary>
		/// An existing part is cleaned, given the template cube and saved here. A new part comes
		/// from the sheet-metal path and gets its datum planes (with different flags from those in
		/// RetrieveSheetMetalPart) and the cube, and is saved later by CreateRigidPart.
		/// </summary>
		private ProPart RetrieveRigidPart(string partFileName, ref TemplateCube templateCube)
		{
			using (var logger = new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
			{
				logger.Debug("Retriving rigid part '" + partFileName + "'");

				ProPart part = null;
				ProModel model = ProModel.RetrieveByName(partFileName, ProModel.MdlType.PRO_PART);
				if (model != null)
				{
					part = model.AsPart();
					CleanPart(part);
					CreateTemplateCubeFeature(templateCube, part);
					part.Save();
				}
				else
				{
					part = CreateFlexPart(partFileName);
					if (part != null)
					{
						if (!DatumPlaneFeatures.CreateDefaultDatumPlanes(part, false, false))
						{
							throw new InformationMessageException("Failed to create part '" + partFileName + "'");
						}

						CreateTemplateCubeFeature(templateCube, part);
					}
				}

				return part;
			}
		}

		/// <summary>
		/// The template cube exists only while the part is retrieved; it is removed before the
		/// final save.
		/// </summary>
		private ProPart CreateRigidPart(string rigidPartFileName)
		{
			var templateCube = new TemplateCube();
			ProPart part = RetrieveRigidPart(rigidPartFileName, ref templateCube);

			templateCube.Remove();
			part.Save();

			return part;
		}

		/// <summary>
		/// An existing assembly loses its features of types 1000 and 931, one at a time, and is
		/// saved. Otherwise a new assembly is created with default datum planes, and a failure at
		/// either step throws.
		/// </summary>
		private ProAssembly RetrieveCleanAssembly(string asmFileName)
		{
			using (var logger = new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
			{
				logger.Debug("Retriving clean assembly '" + asmFileName + "'");

				ProAssembly assembly = null;
				ProModel model = ProModel.RetrieveByName(asmFileName, ProModel.MdlType.PRO_ASSEMBLY);
				if (model != null)
				{
					assembly = model.AsAssembly();
					var inspector = new AssemblyInspector(assembly);

					var featuresToRemove = inspector.GetFeatures().Where(f => f.FeatureType == 1000 || f.FeatureType == 931).ToList();
					foreach (ProFeature feature in featuresToRemove)
					{
						feature.Remove();
					}

					assembly.Save();
				}
				else
				{
					assembly = ProAssembly.CreateNew(asmFileName, true);
					if (assembly == null || !DatumPlaneFeatures.CreateDefaultDatumPlanes(assembly, true, false))
					{
						throw new InformationMessageException("Failed to create assembly '" + asmFileName + "'");
					}
				}

				return assembly;
			}
		}

		/// <summary>
		/// For designs that are not RF20, each region without a shape has the computed shape
		/// written back into it, so this mutates the BoardRegion keys. RF20 regions are left
		/// unchanged.
		/// </summary>
		internal static Dictionary<BoardRegion, ComplexShape> GetRegionsAndShapes(IDesignData board, IErrorHandlingService errorHandlingService)
		{
			Dictionary<BoardRegion, ComplexShape> regions = RegionHelper.GetRegionsShapes(board, errorHandlingService);

			if (!board.IsRF20Design)
			{
				foreach (KeyValuePair<BoardRegion, ComplexShape> pair in regions)
				{
					if (!pair.Key.HasShape())
					{
						pair.Key.Shape = pair.Value;
					}
				}
			}

			return regions;
		}

		/// <summary>
		/// Full rebuild. It removes the existing rigid-flex assemblies, writes the RF2 or RF1
		/// version property, and then creates a component for each region of the flattened region
		/// tree. The out values stay null if an exception is thrown before they are assigned.
		/// </summary>
		private void CreateMultiRegionBoardOutlinePartComponent(BoardContext boardContext, out List<RegionInfo> regionInfoList, out Dictionary<BoardRegion, ComplexShape> regionsAndContours)
		{
			using (var logger = new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
			{
				regionsAndContours = null;
				regionInfoList = null;

				RemoveRigidFlexAssemblies(null);

				string boardFolderPath = boardContext.Assembly?.DirectoryPath;
				// Switching the working folder makes new parts land beside the board assembly; the
				// finally block restores it even when a step throws.
				string previousDir = ProFileManagement.CurrentWorkingFolder;
				if (boardFolderPath != null)
				{
					ProFileManagement.CurrentWorkingFolder = boardFolderPath;
				}

				try
				{
					partTransformService = null;
					regionsAndContours = GetRegionsAndShapes(boardContext.BoardData, errorHandlingService);
					bool isDataForRF20Design = boardContext.BoardData.IsRF20Design;
					DocumentProperties.SetModelStringProperty(
						model: boardContext.Assembly,
						property: "MelnotroMCAD_RigidFlex_Version",
						value: isDataForRF20Design ? "RF2" : "RF1");
					// The flattened tree decides the order in which region parts are created.
					regionInfoList = GetFlattenRegionTree(boardContext.BoardData, regionsAndContours, false);
					foreach (RegionInfo region in regionInfoList)
					{
						ProPart part_ = null;
						BoardRegion boardRegion = region.BoardRegion;
						string partFileName = Naming.GetPartName(boardContext.Assembly.ModelName, boardRegion);

						if (boardRegion.IsFlex)
						{
							logger.Debug("Creating flex region '" + boardRegion.Name + "'");
							part_ = this.CreateFlexPart(partFileName);
							// A flex part goes directly into the board assembly with the empty
							// transform and is tagged with its region name.
							var assemblyComponent_ = new ProAssemblyComponent(boardContext.Assembly, part_, GeometryTransformService.EmptyCreoTransform);
							var assemblyComponentPath = new ProAsmcomppath(boardContext.Assembly, new int[] { assemblyComponent_.ModelItemId });
							DocumentProperties.SetStringProperty(assemblyComponent_, "RigidFlexAssembly", boardRegion.Name);
						}
						else
						{
							logger.Debug("Creating rigid region '" + boardRegion.Name + "'");
							// A rigid part is placed in a subassembly with the same file name, and
							// only that subassembly is added to the board assembly and tagged.
							var asmModel = this.RetrieveCleanAssembly(partFileName);
							part_ = this.CreateRigidPart(partFileName);
							_ = new ProAssemblyComponent(asmModel, part_, GeometryTransformService.EmptyCreoTransform);
							var boardComponent = new ProAssemblyComponent(boardContext.Assembly, asmModel, GeometryTransformService.EmptyCreoTransform);
							DocumentProperties.SetStringProperty(boardComponent, "RigidFlexAssembly", boardRegion.Name);
						}

						// Marks the part as a board outline part before its sketch and planar are
						// created.
						DocumentProperties.SetModelStringProperty(part_, "MelnotroMCAD_BorderOutline", "1");
						this.CreateOrUpdateRegionSketchAndPlanar(boardContext, part_, boardRegion, regionsAndContours);
					}
				}
				finally
				{
					if (boardFolderPath != null)
					{
						ProFileManagement.CurrentWorkingFolder = previousDir;
					}
				}

				// The explorer is rebuilt after the loop so it sees every new component. The
				// assembly is regenerated before the regions are read.
				this.assemblyExplorer = new BoardAssembly(boardContext);

				boardContext.Assembly.Regenerate();

				this.regions = RegionHelper.GetRegions(boardContext, this.assemblyExplorer, this.errorHandlingService, false);
			}
		}

		/// <summary>
		/// Creates components only for the given regions, in the same way as the full rebuild. It
		/// does not remove existing assemblies or write the version property, and shapes are
		/// computed from the whole board data.
		/// </summary>
		private void CreateBoardRegionPartComponents(BoardContext boardContext, List<BoardRegion> boardRegions)
		{
			using (var logger = new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
			{
				string boardFolderPath = boardContext.Assembly?.DirectoryPath;
				string previousDir = ProFileManagement.CurrentWorkingFolder;
				if (boardFolderPath != null)
				{
					ProFileManagement.CurrentWorkingFolder = boardFolderPath;
				}

				try
				{
					string boardName = boardContext.Configuration.Project.Name;

					Dictionary<BoardRegion, ComplexShape> regionsAndContours = GetRegionsAndShapes(boardContext.BoardData, errorHandlingService);
					foreach (BoardRegion boardRegion in boardRegions)
					{
						ProPart part_ = null;
						string partFileName = Naming.GetPartName(boardContext.Assembly.ModelName, boardRegion);

						if (boardRegion.IsFlex)
						{
							logger.Debug("Creating flex region '" + boardRegion.Name + "'");
							part_ = CreateFlexPart(partFileName);
							var assemblyComponent_ = new ProAssemblyComponent(boardContext.Assembly, part_, GeometryTransformService.EmptyCreoTransform);
							var assemblyComponentPath = new ProAsmcomppath(boardContext.Assembly, new int[] { assemblyComponent_.ModelItemId });
							DocumentProperties.SetStringProperty(assemblyComponent_, "RigidFlexAssembly", boardRegion.Name);
						}
						else
						{
							logger.Debug("Creating rigid region '" + boardRegion.Name + "'");
							var asmModel = this.RetrieveCleanAssembly(partFileName);
							part_ = this.CreateRigidPart(partFileName);
							_ = new ProAssemblyComponent(asmModel, part_, GeometryTransformService.EmptyCreoTransform);
							var boardComponent = new ProAssemblyComponent(boardContext.Assembly, asmModel, GeometryTransformService.EmptyCreoTransform);
							DocumentProperties.SetStringProperty(boardComponent, "RigidFlexAssembly", boardRegion.Name);
						}

						DocumentProperties.SetModelStringProperty(part_, "MelnotroMCAD_BorderOutline", "1");
						this.CreateOrUpdateRegionSketchAndPlanar(boardContext, part_, boardRegion, regionsAndContours);
					}
				}
				finally
				{
					if (boardFolderPath != null)
					{
						ProFileManagement.CurrentWorkingFolder = previousDir;
					}
				}

				this.assemblyExplorer = new BoardAssembly(boardContext);

				// In this method the regions are read before regeneration, which is the reverse of
				// the order in the full rebuild.
				this.regions = RegionHelper.GetRegions(boardContext, this.assemblyExplorer, this.errorHandlingService, false);

				boardContext.Assembly.Regenerate();
			}
		}

		#endregion
	}
}
