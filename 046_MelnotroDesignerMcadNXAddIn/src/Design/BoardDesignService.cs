/*
 * Reads a board design out of an NX assembly and writes incoming design changes back into it, as
 * the NX side of the board design service. Reading takes one of two paths: an assembly with a flex
 * region is read region by region into one design with a merged outline, split lines and bending
 * lines, and any other assembly is read from its single board component. Writing first stores
 * route tool paths on the assembly, downloads missing 3D models and turns off continuous
 * auto-dimensioning. It then either hands a multi-region design to a builder or applies contour,
 * component, component type and variant changes in that order, and saves the assembly. The
 * assemblyPart field, set when changes are applied to the board, is reused later when downloaded
 * model folders are cleared.
 */
using NXOpen;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ComponentModel.Composition;
using System;
using System.Threading;
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using NXOpen.Positioning;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using LinearAlgebra.Matricies;
using Precision = Melnotro.Designer.Mcad.NXAddIn.Tools.Precision;
using Melnotro.Designer.Mcad.NXAddIn.Design.Serialization;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mcad.NXAddIn.Services;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Issues;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using NLog;
using NXOpen.Assemblies;
using NXOpen.Features;
using NXOpen.GeometricUtilities;
using static NXOpen.SmartObject;
using Bend = NXOpen.Features.Bend;
using Component = NXOpen.Assemblies.Component;
using Point = NXOpen.Point;
using Vector3d = NXOpen.Vector3d;
using Extrude = NXOpen.Features.Extrude;
using LocalizedStrings = Melnotro.Designer.Mcad.NXAddIn.Properties.LocalizedStrings;
using CommonLocalizedStrings = Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    /// <summary>
    /// MEF exports this class as IBoardDesignService and fills each [Import] field on composition,
    /// and SupportsApplication limits it to NX hosts. Every import except autoTestService is
    /// required; that one may stay null, which is why each use of it goes through a
    /// null-conditional check.
    /// </summary>
    [Export(typeof (IBoardDesignService))]
	class BoardDesignService : IBoardDesignService, IApplicationSpecific
	{
		/// <summary>
		/// Tolerance passed to both topology helpers when the region shapes are merged into one
		/// outline. The same value is used for contour and split-line extraction and for
		/// simplification, so changing it changes both steps.
		/// </summary>
		private const int Epsilon = 1000;

		[Import]
		private HostingService hostingService;

		[Import]
		private IMeasurementUnitsService measurementUnitsService;

		[Import]
		private Melnotro.Designer.Mechatronic.Contracts.Composition.IComponentCompositionService compositionService;

		[Import]
		private Mechatronic.Contracts.IRepositoryService repositoryService;

		[Import]
		private Mechatronic.Contracts.IServerConnectionService serverConnectionService;

		[Import]
		private Mechatronic.Contracts.IErrorHandlingService errorHandlingService;

		[Import]
		private Mechatronic.Contracts.IBoardGeometryService boardGeometryService;

		[Import]
		private IDocumentService documentService;

		[Import]
		private Mechatronic.Contracts.IUiService uiService;

		[Import]
		private Mechatronic.Contracts.IServerSettingsService serverSettingsService;

		[Import]
		private IDesignChangesPolicy designChangesPolicy;

		/// <summary>
		/// When no auto-test service is composed this stays null, and the active-sketch warnings
		/// are then shown in a dialog rather than only logged.
		/// </summary>
		[Import(AllowDefault = true)] private IAutoTestCommunicationService autoTestService;

		[Import]
		private MultiRegionAssemblyBuilder multiRegionAssemblyBuilder;

		[Import]
		private TransformService transformService;
		[Import]
		private MelnotroToNXShapeConverter shapeConverter;

		[Import] private BoardConstructor boardConstructor;

		[Import] private ComponentAppender componentAppender;

		/// <summary>
		/// Assembly that the last ApplyChangesToBoard call resolved or created.
		/// ApplyChangesToProject uses a local variable of the same name and leaves this field
		/// untouched, and ClearDownloadedProjectModelsData prefers this field over the active
		/// assembly.
		/// </summary>
		private Part assemblyPart;

		/// <summary>
		/// Builds one design from every region of an assembly in two passes over the regions. The
		/// first pass gathers holes and cutouts from every region, but areas and component types
		/// only from rigid regions. The second pass turns each region into a BoardRegion with its
		/// own board data and layers. The region shapes filled in by the second pass are what
		/// GetMultiRegionBoardOutlineRF20 merges, so the outline can only be built after that loop.
		/// </summary>
		private IDesignData GetDesignDataInternal_MultiRegion(Part assembly, bool showErrors, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
		{
			// Clearing the Teamcenter path cache first keeps paths resolved during an earlier read
			// from being reused for this assembly.
			if (ImportExportSettings.IsTeamCenterMode)
			{
				TeamCenterFileExtensions.ClearPathCache();
			}

			Component root = assembly.ComponentAssembly.RootComponent;
			// An assembly with no root component has no regions to walk, so the read ends with a
			// logged error and a null result.
			if (root == null)
			{
				errorHandlingService.LogError("Root component is null.");
				return null;
			}
			AssemblyProxy assemblyProxy = new AssemblyProxy(root);
			List<BoardHole> totalBoardHoles = new List<BoardHole>();
			List<BoardArea> totalBoardAreas = new List<BoardArea>();
			List<BoardCutout> totalBoardCutouts = new List<BoardCutout>();
			Dictionary<string, BoardComponentType> componentTypeMap = new Dictionary<string, BoardComponentType>();
			Dictionary<string, BoardCutout> bendingAreaCutouts = new Dictionary<string, BoardCutout>();
			BoardExporter boardExporter = new BoardExporter(transformService, compositionService, errorHandlingService,
				serverSettingsCache, boardGeometryService, documentService);

			foreach (RegionProxy region in assemblyProxy.GetRegions())
			{
				Part regionPart = region.BoardPart;
				// Each region's board part is loaded fully before the exporter queries its holes,
				// cutouts and areas.
				regionPart.LoadFully();

				// Get holes
				var boardHoles = boardExporter.CollectBoardHolesFromAssembly(regionPart);
				totalBoardHoles.AddRange(boardHoles);

				// Get cutouts
				var boardCutouts = boardExporter.CollectBoardCutoutsFromAssembly(regionPart, null, showErrors);
				totalBoardCutouts.AddRange(boardCutouts);

				// Flex regions contribute holes and cutouts but no areas or component types, so a
				// component placed only on a flex region is not in the returned component list.
				if (!region.IsFlex)
				{
					// Get areas
					var boardAreas = regionPart.GetAllBoardAreas(boardExporter.ShapeConverter, false, showErrors);
					totalBoardAreas.AddRange(boardAreas.Keys);

					var componentTypes = GetComponentTypes(boardExporter, region, showErrors);
					// Component types from different rigid regions are merged by Id, so a type
					// used on two regions becomes one entry that lists the components of both.
					MergeComponentTypes(componentTypeMap, componentTypes);
				}
			}

			// Route tool path 
			var routeToolPaths = assembly.GetRouteToolPathCutouts();
			// Route tool path cutouts are stored on the assembly itself, not on a region, so they
			// are added once after the loop.
			totalBoardCutouts.AddRange(routeToolPaths);


			var totalComponenTypesList = componentTypeMap.Values.ToList();
			// With showErrors false, as GetDesignData passes it, this check reports nothing.
			CheckForFailedUpload(totalComponenTypesList,showErrors);

			// DistinctBy keeps the first cutout seen for each designator, and region cutouts
			// precede route tool paths in the list. Example: region cutouts C1 and C2 plus a route
			// path named C2 leave C1 and the region's C2.
			totalBoardCutouts = totalBoardCutouts.DistinctBy(c => c.Designator).ToList();

			var boardDesignData = new NXBoardDesignData(transformService, totalComponenTypesList, totalBoardHoles,
				totalBoardCutouts, totalBoardAreas, errorHandlingService);
			// This path always marks the design as RF20; ApplyChangesToBoard warns only about
			// multi-region designs where this flag is false.
			boardDesignData.IsRF20Design = true;

			boardDesignData.BoardSplitLines = new List<SplitLine>();
			boardDesignData.BoardRegions = new Dictionary<string, BoardRegion>();
			boardDesignData.BoardBendingLines = new List<BendingLine>();
			// Constraints of type Fix are collected once. A region counts as locked in 3D when one
			// of them is named after its component: a component named R1 is locked when a
			// constraint named "Fix (R1)" exists. The match is by name alone.
			var fixConstraints = assembly.ComponentAssembly.Positioner.Constraints.ToArray()
				.Where(c => c.ConstraintType == Constraint.Type.Fix).ToArray();
			Func<string, bool> isLocked3d = (componentName) =>
				fixConstraints.Any(c => c.Name == ("Fix (" + componentName + ")"));
			foreach (RegionProxy regionProxy in assemblyProxy.GetRegions())
			{
				var isLocked = isLocked3d(regionProxy.Component.Name);
				BoardRegion region = new BoardRegion()
				{
					Name = regionProxy.RegionName,
					IsFlex = regionProxy.IsFlex,
					IsLocked3d = isLocked,
				};
				// The exporter fills the region's shape and board data through the ref parameter.
				// Regions are keyed by name, and Dictionary.Add throws if two regions share a
				// name.
				boardExporter.GetBoardDataFromBoardPart(regionProxy.BoardPart, null, ref region, showErrors);
				region.Layers = regionProxy.GetBoardLayers();
				boardDesignData.BoardRegions.Add(regionProxy.RegionName, region);
			}

			// Split lines are only known once the region shapes are merged, so the empty list
			// assigned above is replaced here.
			boardDesignData.BoardOutline = GetMultiRegionBoardOutlineRF20(boardDesignData, out var splitLines);
			boardDesignData.BoardSplitLines = splitLines;
			boardDesignData.BoardBendingLines = CollectBendingLines(assemblyProxy.GetRegions());

			boardDesignData.BoardLayers = assemblyProxy.GetBoardLayers();
			boardDesignData.CopperLayers = assemblyProxy.GetBoardCopperLayers();
			// Offsets are computed from the copper layers, so this call has to follow the
			// CopperLayers assignment just above.
			boardDesignData.CopperLayersOffsets = boardDesignData.CalculateCopperLayersOffset();

			// Only user attributes in the project parameters category with a non-empty title
			// become design properties, each as a title and value pair.
			boardDesignData.Properties = assembly.GetUserAttributes()
				.Where(a => a.Category == "Melnotro_Project_Paramaters" && a.Title != string.Empty)
				.Select(prop => new Tuple<string, string>(prop.Title, prop.StringValue)).ToArray();
			return boardDesignData;
		}
		
		/// <summary>
		/// Logs one warning for each component type whose model cannot be uploaded because it has
		/// no physical geometry. With showErrors false the list is still built, but nothing is
		/// reported.
		/// </summary>
		private void CheckForFailedUpload(List<BoardComponentType> allComponentTypes, bool showErrors)
		{
			var list = allComponentTypes.Where(c => c.IsMcadComponentTypeModelUnableToUpload()).ToList();
			if (showErrors)
			{
				foreach (var component in list)
				{
					errorHandlingService.LogWarning(
						string.Format(CommonLocalizedStrings.Part__0_not_sent_to_ecad_because_no_physical_geometry,
							component.BodyShape.ModelData.ModelDisplayName));
				}
			}
		}

		/// <summary>
		/// Reads the region's serialized hidden components first so the exporter can return them
		/// alongside the physical ones. Corrupted storage only produces a warning, and collection
		/// still runs.
		/// </summary>
		private IEnumerable<BoardComponentType> GetComponentTypes(BoardExporter boardExporter,RegionProxy region, bool showErrors)
		{
			var componentStorage = new SerializedNxComponentStorage(region.BoardComponent, errorHandlingService);

			if (componentStorage.IsStorageCorrupted)
			{
				errorHandlingService.LogWarning(CommonLocalizedStrings.Warning_unable_read_hidden_components);
			}

			var componentTypes = boardExporter.CollectBoardComponentsFromAssembly(
				region.Part, region.BoardComponent, componentStorage, showErrors);

			return componentTypes;
		}
		
		/// <summary>
		/// The first type seen for an Id stays in the map, and later duplicates only add their
		/// component lists to it. Example: type T holding R1 from region A, then T holding R2 from
		/// region B, leave one T whose Components are R1 and R2. The kept instance is changed in
		/// place.
		/// </summary>
		private void MergeComponentTypes(Dictionary<string, BoardComponentType> map,
			IEnumerable<BoardComponentType> components)
		{
			foreach (BoardComponentType component in components)
			{
				if (map.TryGetValue(component.Id, out var foundComponent))
				{
					foundComponent.Components.AddRange(component.Components);
				}
				else
				{
					map[component.Id] = component;
				}
			}
		}



		/// <summary>
		/// Builds a bending line for each sketch that drives a bend feature in a flex region. A
		/// sketch is taken only once across all bends, so when two bends share a sketch, the angle,
		/// direction and radius of the first bend processed are used. Only the first line entity of
		/// a sketch is read, and a sketch with no lines gives no bending line.
		/// </summary>
		private List<BendingLine> CollectBendingLines(IEnumerable<RegionProxy> regions)
		{
			var bendingLines = new List<BendingLine>();
			var processedSketches = new HashSet<SketchFeature>();

			foreach (var flexRegion in regions.OfType<FlexRegionProxy>())
			{
				var bends = flexRegion.Part.Features.OfType<Bend>().ToArray();
				foreach (var bend in bends)
				{
					// The bend builder is created here only to read the bend's angle, radius and
					// direction.
					var builder = flexRegion.Part.Features.SheetmetalManager.CreateBendFeatureBuilder(bend);

					var angle = builder.GetBendAngle();
					var radius = builder.BendOptions.BendRadius.Value;

					foreach (var sketch in ((Feature)bend).GetParents().OfType<SketchFeature>().ToArray())
					{
						if (processedSketches.Add(sketch))
						{
							var lines = sketch.GetEntities().OfType<Line>();
							var line = lines.FirstOrDefault();
							if (line != null)
							{
								// Line end points are in NX units and are converted to board
								// coordinates, so bending lines share the coordinate space of the
								// region shapes.
								BoardPoint start =
									measurementUnitsService.ConvertFromNXUnits(line.StartPoint, BoardUnitType.Coords);
								BoardPoint end =
									measurementUnitsService.ConvertFromNXUnits(line.EndPoint, BoardUnitType.Coords);
								var bendingLine = new BendingLine(start, end);
								bendingLine.AffectedRegions = new List<string>() { flexRegion.RegionName };

								// The direction sets the sign: a forward bend of 90 gives 90, and
								// any other direction gives -90.
								bendingLine.Angle = builder.Direction == NXOpen.Features.SheetMetal.BendBuilder.BendDirectionOptions.Forward
									? angle.Value
									: (-1) * angle.Value;
								// The radius is converted to board coordinates and then truncated
								// by the int cast, so 10.7 becomes 10.
								bendingLine.Radius = transformService.ConvertValueToCoord(radius);
								bendingLines.Add(bendingLine);
							}
						}
					}
				}
			}
			return bendingLines;
		}

		/// <summary>
		/// Merges the shapes of all regions into a board contour and returns the lines shared
		/// between regions as split lines. Each simplified shape that is itself a ComplexShape is
		/// broken into primitives, so the result is one ComplexShape holding a flat list of
		/// primitive shapes. The method is static and reads only BoardRegions from the design.
		/// </summary>
		public static ComplexShape GetMultiRegionBoardOutlineRF20(BoardDesignData designData,
			out List<SplitLine> splitLines)
		{
			var regionsAndShapes = designData.BoardRegions.Values.ToDictionary(r => r, r => r.Shape);

			var shapes = TopologyHelper.GetContourAndExtractSplitLines(regionsAndShapes, Epsilon, out splitLines);
			var ourSimplifiedShapes = TopologyHelper.SimplifyContour(shapes, Epsilon);

			var result = new List<GeometricShape>();

			foreach (var shape in ourSimplifiedShapes)
			{
				if (shape is ComplexShape complexShape)
				{
					result.AddRange(ShapeComparisonUtility.SplitShapeToPrimitives(complexShape.Shapes));
				}
				else
					result.Add(shape);
			}

			return new ComplexShape() { Shapes = result.ToArray() };
		}

		/// <summary>
		/// Applies changes to the assembly of the active project, or of the displayed part, and
		/// creates a new assembly when neither gives one. Before applying, it makes that assembly
		/// the displayed part and settles the project's local folder. Afterwards the part displayed
		/// at entry is displayed again. The configuration is used as an AddInConfiguration
		/// throughout, since its Project drives naming and folders.
		/// </summary>
		public void ApplyChangesToBoard(object configuration, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingsCache,
			bool isSubAssembly, UiProgressData progressData = null, bool freshPull = false)
		{
			using (var scopeLogger = new ScopesLogger(errorHandlingService, true))
			{
				var addInConfiguration = configuration as AddInConfiguration;

				// In Teamcenter mode a model attribute mapping is built from the project and
				// design and passed to assembly creation and to every apply step. In other modes
				// it stays null.
				var attributesMapping = ImportExportSettings.IsTeamCenterMode
					? new ModelAttributesMapping(addInConfiguration.Project.Name, boardData)
					: null;

				// The part displayed at entry is remembered so it can be displayed again at the
				// end of the scope.
				var currentPart = hostingService.McadSession.Parts.Display;
				assemblyPart = GetAssemblyPart();
				if (assemblyPart == null)
				{
					scopeLogger.Debug("Assembly context is not set  for project "
									  + addInConfiguration.Project.ModelName + ", so creating new board");

					// New assemblies are named after the project model in Teamcenter mode, with an
					// empty name if there is none, and "NewBoard" otherwise.
					var projectName = ImportExportSettings.IsTeamCenterMode ? addInConfiguration.Project.ModelName ?? "" : "NewBoard";
					var newAssemblyPath = addInConfiguration.Project.LocalFolder;
					if (string.IsNullOrEmpty(newAssemblyPath))
					{
						newAssemblyPath = hostingService.DefaultProjectsFolder;
						addInConfiguration.Project.LocalFolder = newAssemblyPath;
						errorHandlingService.Logger.Warn("Local folder is not defined for project, used default projects folder: " + newAssemblyPath);
					}

					scopeLogger.Debug("Creating assembly '" + projectName + "' in '" + newAssemblyPath + "'");
					assemblyPart = hostingService.CreateNewAssemblyDocument(newAssemblyPath, projectName,
						attributesMapping) as Part;
				}
				else

				{
					// Parts are compared by Tag, so the display switches only when the assembly is
					// not already displayed.
					if (assemblyPart.Tag != currentPart.Tag)
					{
						hostingService.McadSession.Parts.SetDisplay(assemblyPart, false, false, out _);
					}

					scopeLogger.Debug("Active assembly is " + (assemblyPart?.Name ?? "<undefined>") +
									  " it will be used for project " + addInConfiguration.Project.ModelName);

					// The local folder is filled only when the project has none yet; an existing
					// value is kept.
					if (string.IsNullOrEmpty(addInConfiguration.Project.LocalFolder))
					{
						if (ImportExportSettings.IsTeamCenterMode)
						{
							// In Teamcenter mode the folder stored on the assembly is kept only if
							// the preferred assembly name can be found in it. Otherwise the folder
							// of the assembly's own path is used, and the default projects folder
							// is the last fallback.
							var localFolder = assemblyPart.GetParameter("Melnotro_NX_CollaborationAttribSet", "TeamcenterFolder");
							if (!string.IsNullOrEmpty(localFolder))
							{
								var mcadPreferredFileName = McadProjectUtils.GenerateMcadProjectAssemblyName(addInConfiguration.Project, hostingService);
								var curTeamcenterAssemblyPath = localFolder.FindPartInFolderAndReturnDbPath(mcadPreferredFileName);
								if (curTeamcenterAssemblyPath == null)
								{
									localFolder = null; // so we will take folder from current TC assembly
								}
							}

							if (string.IsNullOrEmpty(localFolder))
							{
								localFolder = assemblyPart.FullPath.GetPartFolderPath();
							}
							if (string.IsNullOrEmpty(localFolder))
							{
								addInConfiguration.Project.LocalFolder = hostingService.DefaultProjectsFolder;
								errorHandlingService.Logger.Warn("Local folder is not defined for project, used default projects folder: " + addInConfiguration.Project.LocalFolder);
							}
							else
							{
								addInConfiguration.Project.LocalFolder = localFolder;
							}
						}
						else if (!string.IsNullOrEmpty(assemblyPart.FullPath))
						{
							// Outside Teamcenter mode the folder is the directory of the assembly
							// file, and nothing is set while the assembly has no path.
							addInConfiguration.Project.LocalFolder = System.IO.Path.GetDirectoryName(assemblyPart.FullPath);
						}
					}

				}

				// The resolved folder is written back to the assembly attribute, so a later run
				// reads it through GetParameter above.
				if (ImportExportSettings.IsTeamCenterMode && addInConfiguration.Project.LocalFolder != null)
				{
					assemblyPart.SetParameter(
						"Melnotro_NX_CollaborationAttribSet", 
						"TeamcenterFolder",
						addInConfiguration.Project.LocalFolder);
				}

				// A multi-region design that is not RF20 gets a warning but is still passed on to
				// be applied.
				if (boardData.IsMultiRegion()&&!boardData.IsRF20Design)
				{
					errorHandlingService.LogWarning(CommonLocalizedStrings.MessageNoRF10BackpushSupport);
				}

				ApplyChangesToBoardInternal(addInConfiguration.Project, assemblyPart, boardData, changes, attributesMapping,
					progressData);

				// Messages collected on the design are logged as warnings only after every change
				// has been applied.
				foreach (var message in boardData.Messages)
				{
					errorHandlingService.LogWarning(message);
				}

				// Return part to display
				hostingService.McadSession.Parts.SetDisplay(currentPart, false, false, out _);
			}
		}

		/// <summary>
		/// Applies changes to a given project's assembly without changing the displayed part or the
		/// project's folder. The assembly is looked up through the document service first and by
		/// model name second. When neither finds it, the call returns and nothing is applied or
		/// reported.
		/// </summary>
		public void ApplyChangesToProject(ProjectData project, IDesignData boardData,
			IList<DesignChangeItemsViewModel> changes, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
		{
			using (new ScopesLogger(errorHandlingService, true))
			{
				string projectName = project.ModelName;

				Part assemblyPart = ((DocumentService)documentService).GetAssemblyByProject(project) ??
				                    hostingService.GetAssemblyByName(projectName);

				if (assemblyPart == null)
				{
					return;
				}

				var attributesMapping = ImportExportSettings.IsTeamCenterMode ?
					new ModelAttributesMapping(project.Name, boardData) :
					null;

				ApplyChangesToBoardInternal(project, assemblyPart, boardData, changes, attributesMapping,
					progressData);
			}
		}

		public void CleanUpBoardPrimitives(ProjectData project)
		{

		}

		public IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IDesignData designData)
		{
			return Enumerable.Empty<Board3dBodyModelData>();
		}

		public IDictionary<string, IList<BoardComponentInfo>> GetComponentInfosByCCIDs(IEnumerable<string> ccids, string ccidParameterName)
		{
			return null;
		}

		public int SafePullComponentsAmountTreshold => 500;

		/// <summary>
		/// Reads the design of the active assembly with error reporting off. An open sketch only
		/// triggers a warning, and the read still goes ahead.
		/// </summary>
		public IDesignData GetDesignData(DesignDataConfiguration configuration, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
		{
			var appConfiguration = configuration.ApplicationSpecificConfiguration;


			Part assembly = hostingService.ActiveAssembly();
			if (assembly == null)
			{
				return null;
			}

			IDesignData boardData = null;
			if (hostingService.McadSession.ActiveSketch != null)
			{
				// Under auto-test the warning goes to the log instead of a dialog, so unattended
				// runs are not held up.
				if (!(autoTestService?.IsEnabled() ?? false))
				{
					uiService.ShowWarning(LocalizedStrings.CloseActiveSketch);
				}
				else
				{
					errorHandlingService.Logger.Warn(LocalizedStrings.CloseActiveSketch);
				}
			}

			// The read runs on the WPF application's dispatcher thread. From any other thread it
			// is marshalled there with Invoke, which blocks until the read is done, so boardData
			// is set before the code below runs.
			if (System.Windows.Application.Current.Dispatcher.Thread == System.Threading.Thread.CurrentThread)
			{
				boardData = GetDesignDataInternal(assembly, false, serverSettingsCache, progressData);
			}
			else
			{
				System.Windows.Application.Current.Dispatcher.Invoke(() =>
				{
					boardData = GetDesignDataInternal(assembly, false, serverSettingsCache, progressData);
				});
			}
			// The copper and via check runs on the calling thread after the read, even when the
			// read returned null.
			UpdateCopperAndViasToSettingsCorrespondance(assembly, serverSettingsCache);

			return boardData;
		}



		/// <summary>
		/// Multi-board projects always use the displayed part. Otherwise the project context's
		/// assembly is preferred over the displayed part. The result is null when there is no
		/// session or when the chosen object is not a Part.
		/// </summary>
		private Part GetAssemblyPart()
		{
			if (IsMultiBoard())
			{
				return hostingService.McadSession?.Parts.Display;
			}

			return (documentService.ActiveProjectContext != null ? documentService.ActiveProjectContext.ProjectAssembly : hostingService.McadSession?.Parts.Display) as Part;
		}

		private bool IsMultiBoard()
		{
			return documentService.ActiveProjectContext != null && documentService.ActiveProjectContext.IsMultiboard;
		}

		/// <summary>
		/// Only a flex region makes an assembly multi-region. An assembly whose regions are all
		/// rigid, or one with no root component, is read by the single-region path.
		/// </summary>
		private bool IsMultiRegion(Part assembly)
		{
			Component topLevelComponent = assembly.ComponentAssembly.RootComponent;
			if (topLevelComponent == null)
			{
				return false;
			}
			AssemblyProxy assemblyProxy = new AssemblyProxy(topLevelComponent);
			return assemblyProxy.GetRegions().OfType<FlexRegionProxy>().Any();
		}

		private IDesignData GetDesignDataInternal(Part assembly, bool showErrors, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
		{
			if (IsMultiRegion(assembly))
			{
				return GetDesignDataInternal_MultiRegion(assembly, showErrors, serverSettingsCache,
					progressData);
			}
			return GetDesignDataInternal_SingleRegion(assembly, showErrors, serverSettingsCache, progressData);
		}

		/// <summary>
		/// Reads a design from the assembly's single board component. Components, serialized hidden
		/// components, holes, cutouts, areas, variants, copper layers, offsets and transforms are
		/// taken from the board part or the assembly, with the work part switched to the board's
		/// owning part while they are read.
		/// </summary>
		private IDesignData GetDesignDataInternal_SingleRegion(Part assembly, bool showErrors, ServerSettingsLazyCache serverSettingsCache, UiProgressData progressData = null)
		{
			if (ImportExportSettings.IsTeamCenterMode)
			{
				TeamCenterFileExtensions.ClearPathCache();
			}

			Component boardComponent = assembly.FindBoardComponent();
			if (boardComponent == null)
			{
				errorHandlingService.LogError("Board component cound not be found.");
				return null;
			}

			// !!!! ATTENTION !!!!
			var parts = Session.GetSession().Parts;
			// The current work part is saved here and set again just before returning.
			var work = parts.Work;
			var boardOwner = boardComponent.OwningPart;
			parts.SetWork(boardOwner);

			// Hidden components are read from serialized storage on the board component. The same
			// storage is used for components and for variants, so both see the same set.
			var componentStorage = new SerializedNxComponentStorage(boardComponent, errorHandlingService);

			if (componentStorage.IsStorageCorrupted)
			{
				errorHandlingService.LogWarning(CommonLocalizedStrings.Warning_unable_read_hidden_components);
			}

			var boardExporter = new BoardExporter(transformService, compositionService, errorHandlingService,
				serverSettingsCache, boardGeometryService, documentService);
			var componentTypes = boardExporter.CollectBoardComponentsFromAssembly(assembly, boardComponent, componentStorage, showErrors);

			// Component types whose model cannot be uploaded get one warning each, and only when
			// showErrors is true.
			var componentTypesWithEmptyModelUrl = componentTypes
				.Where(c => c.IsMcadComponentTypeModelUnableToUpload()).ToList();
			if (showErrors)
			{
				foreach (var component in componentTypesWithEmptyModelUrl)
				{
					errorHandlingService.LogWarning(
						string.Format(CommonLocalizedStrings.Part__0_not_sent_to_ecad_because_no_physical_geometry,
							component.BodyShape.ModelData.ModelDisplayName));
				}
			}

			Part boardPart = assembly.FindBoardPart();
			var boardHoles = boardExporter.CollectBoardHolesFromAssembly(boardPart);
			var boardCutouts = boardExporter.CollectBoardCutoutsFromAssembly(boardPart, null, showErrors);
			// Route tool path cutouts from the assembly are appended after the board part's own
			// cutouts.
			boardCutouts = boardCutouts.Concat(assembly.GetRouteToolPathCutouts());
			var boardAreas = boardPart.GetAllBoardAreas(boardExporter.ShapeConverter, false, showErrors);
			var boardDesignData = new NXBoardDesignData(transformService, 
				componentTypes, boardHoles, boardCutouts, boardAreas.Keys, errorHandlingService);
			// The exporter fills outline and board data into boardDesignData through the ref
			// parameter, and the assignments that follow add to that result.
			boardExporter.GetBoardDataFromAssembly(assembly, boardPart, null, ref boardDesignData, showErrors);
			boardDesignData.Variants = boardExporter.GetComponentVariantsFromAssembly(assembly, boardComponent, componentStorage);
			boardDesignData.CopperLayers = assembly.GetCopperLayersFromAssembly(boardPart, boardExporter.ShapeConverter);
			boardDesignData.BoardLayers = new List<BoardLayer>();
			// A missing variant id or variant name attribute becomes an empty string rather than
			// null.
			boardDesignData.DesignVariantId = assembly.GetParameter(
				"Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterVariantId) ?? "";
			boardDesignData.DesignVariantName = assembly.GetParameter(
				"Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterVariantName)?? "";

			// The setting is in micro-inches and is converted to board coordinates so it is on the
			// same scale as component heights.
			boardDesignData.MinimalHeightComponentsShown = measurementUnitsService.UnitToCoord(
				BoardUnitType.MicroInch,
				(double)Mcad.NXAddIn.Properties.Settings.Default.IgnoreComponentsSmallerThanHeight);
			boardDesignData.BoardOffsetMcadToEcadOrigin = boardExporter.GetEcadOriginPoint(assembly);
			boardDesignData.CopperLayersOffsets = assembly.GetCopperLayersZOffsetsFromAssembly();
			// An empty array records that vias are present without listing them, and null records
			// that the assembly has none.
			boardDesignData.Vias = assembly.IsAnyViaPresent() ? new BoardVia[0] : null;
			boardDesignData.PointTransformSets = boardExporter.GetAllSupportedTransforms(assembly);
            boardDesignData.Properties =
                assembly.GetUserAttributes()
                    .Where(a => a.Category == "Melnotro_Project_Paramaters" && a.Title != string.Empty)
                    .Select(prop => new Tuple<string, string>(prop.Title, prop.StringValue)).ToArray();


			parts.SetWork(work);
            return boardDesignData;
        }

        /// <summary>
        /// Compares the copper and via collaboration settings with what the assembly contains and
        /// logs at most one warning. With both settings off and both copper and vias present, it
        /// logs the combined warning. With copper on, vias off and vias present, it logs the vias
        /// warning. With copper off and copper present, for example when vias are on, it logs the
        /// copper warning.
        /// </summary>
        private void UpdateCopperAndViasToSettingsCorrespondance(Part assembly, ServerSettingsLazyCache serverSettingsCache)
		{
			var settingsValueCopper = Mcad.NXAddIn.Properties.Settings.Default.EnableCopperCollaboration;
			var settingsValueVias = Mcad.NXAddIn.Properties.Settings.Default.EnableViasCollaboration;
			var isCopperPresent = assembly.IsAnyTrueCopperLayerExistsAndNotSuppressed(isVia: false);
			var isViasPresent = assembly.IsAnyTrueCopperLayerExistsAndNotSuppressed(isVia: true);

			if (!settingsValueCopper && !settingsValueVias && isCopperPresent && isViasPresent)
			{
				errorHandlingService.LogWarning(CommonLocalizedStrings.WarningCopperAndViasArePeresetButSettignsIsOff, LogEntry.LogType.CopperAndViasArePresentButSettignsIsOff);
			}
			else if (settingsValueCopper && !settingsValueVias && isViasPresent)
			{
				errorHandlingService.LogWarning(CommonLocalizedStrings.WarningViasIArePresentButSettingsIsOff, LogEntry.LogType.ViasIArePresentButSettingsIsOff);
			}
			else if (!settingsValueCopper && isCopperPresent)
			{
				errorHandlingService.LogWarning(CommonLocalizedStrings.WarningCopperIsPresentButSettingsIsOff, LogEntry.LogType.CopperIsPresentButSettingsIsOff);
			}
		}

		/// <summary>
		/// Reads the design of a given project's assembly with error reporting on. The assembly is
		/// found as in ApplyChangesToProject, and a null result means none was found. Unlike
		/// GetDesignData, this runs the read directly on the current thread and skips the copper
		/// and via check.
		/// </summary>
		public IDesignData GetDesignDataForProject(ProjectData project, ServerSettingsLazyCache serverSettingsCache,
			bool forceModelsUpdate, UiProgressData progressData = null)
		{
			string projectName = project.ModelName;

			Part assemblyPart = ((DocumentService)documentService).GetAssemblyByProject(project) ??
			                    hostingService.GetAssemblyByName(projectName);

			if (assemblyPart == null)
			{
				return null;
			}

			if (hostingService.McadSession.ActiveSketch != null &&
				hostingService.McadSession.ActiveSketch != null)
			{
				if (!(autoTestService?.IsEnabled() ?? false))
				{
					uiService.ShowWarning(LocalizedStrings.CloseActiveSketch);
				}
				else
				{
					errorHandlingService.Logger.Warn(LocalizedStrings.CloseActiveSketch);
				}
			}

			return GetDesignDataInternal(assemblyPart, true, serverSettingsCache, progressData);
		}

		/// <summary>
		/// Validates the board part of the active assembly, or the board part of each region for a
		/// multi-region design. A missing assembly or board part adds an error and ends validation
		/// with false. Unsupported features only add a notification and do not make the design
		/// invalid.
		/// </summary>
		public bool IsDesignValid(object configuration, IDesignData design, List<IssueDescriptor> errors,
			List<IssueDescriptor> warnings, List<IssueDescriptor> notifications)
		{
			Part workPart = hostingService.ActiveAssembly();
			if (workPart == null)
			{
				errors.Add(new IssueDescriptor("", BoardObjectType.None, LogEntry.LogType.Unclassified, LogEntry.Status.Unset, "No active document"));

				return false;
			}

			Func<Part, bool> validate3dBoardFunc = boardPart =>
			{
				if (boardPart == null)
				{
					errors.Add(new IssueDescriptor("", BoardObjectType.Board, LogEntry.LogType.Unclassified, LogEntry.Status.Unset, "Board cannot be found"));

					return false;
				}

				IssueDescriptor unsupportedFeaturesIssue;
				if (TryGetUnsupportedPartFeaturesIssue(boardPart, design, out unsupportedFeaturesIssue))
				{
					notifications.Add(unsupportedFeaturesIssue);
				}

				return true;
			};

			var parts = new List<Part>();

			// The design, not the assembly, decides which parts are checked, so a design marked
			// multi-region is checked region by region.
			if (design.IsMultiRegion())
			{
				AssemblyProxy assemblyProxy = new AssemblyProxy(workPart.ComponentAssembly.RootComponent);
                parts.AddRange(assemblyProxy.GetRegions().Select(r => r.BoardPart));
			}
			else
			{
                parts.Add(workPart.FindBoardPart());
			}

			// Validation stops at the first part that fails, so later parts are not checked once a
			// board part is missing.
			foreach (Part part in parts)
			{
				if (!validate3dBoardFunc(part))
				{
					return false;
				}
			}

			
			
			return true;
		}

		/// <summary>
		/// Builds one notification that names each unsupported feature, joined with ", ". When
		/// there are none it returns false with a null issue.
		/// </summary>
		private bool TryGetUnsupportedPartFeaturesIssue(Part boardPart, IDesignData design, out IssueDescriptor issue)
		{
			// Lists the features no add-in build typed (Internal is Undefined) that are not flagged
			// internal, leaving out the kinds of feature this add-in builds itself.
			var unsupportedFeatureNames = boardPart.Features.GetFeatures()
                                            .ToList()
                                            .Where(f => f.GetFeatureType() == Enumerations.BoardFeatureType.Internal && !f.IsInternal
								                        && !(f is DatumCsys)
							                            && !(f is SketchFeature)
							                            && !(f is Extrude)
							                            && !(f is HolePackage)
							                            && !(f is Bend)
							                            && !(f is Divideface)
							                            && !(f is DatumAxisFeature)
							                            && !(f is PointFeature))
                                            .Select(f => f.GetFeatureName())
                                            .ToList();

			if (unsupportedFeatureNames.Any())
			{
				issue = new IssueDescriptor(design.DesignFileName, BoardObjectType.Board, LogEntry.LogType.Unclassified,
					LogEntry.Status.Unset, string.Format(LocalizedStrings.TheFollowingFeaturesNotSupported0,String.Join(", ", unsupportedFeatureNames)));

				return true;
			}

			issue = null;
			return false;
		}

		public bool SupportsApplication(HostingApplicationType applicationId)
		{
			return applicationId == HostingApplicationType.Nx;
		}

		/// <summary>
		/// Uploads the design's 3D models that have a local file but no server id. Models whose
		/// file is missing or empty are logged and left out: of three such models, one with a
		/// missing file and one with an empty file, only the third is pushed. The connection status
		/// is checked right before the push.
		/// </summary>
		public void Upload3DModels(IDesignData designData, bool forceModelsUpdate)
		{
			var missingModels = designData.GetAll3dBodyModels(true).Where(m => string.IsNullOrEmpty(m.ModelIdOnServer) && !string.IsNullOrEmpty(m.ModelFilePath)).ToList();
			var notFoundModels = missingModels.Where(m => !System.IO.File.Exists(m.ModelFilePath)).ToList();
			var emptyFileModels = missingModels.Where(m => System.IO.File.Exists(m.ModelFilePath) && m.ModelFilePath.IsEmptyFile()).ToList();

			foreach (var model in notFoundModels)
			{
				errorHandlingService.Logger.Warn($"Could not upload model with path '{model.ModelFilePath}' - file not found.");
			}

			foreach (var model in emptyFileModels)
			{
				errorHandlingService.Logger.Warn($"Skip upload model with path '{model.ModelFilePath}' - file is empty.");
			}

			var modelsToUpload = missingModels.Except(notFoundModels).Except(emptyFileModels).ToList();
			repositoryService.Push3dBodyModels(serverConnectionService.CheckConnectionStatus(true), modelsToUpload);
		}


		/// <summary>
		/// Writes the design's route tool path cutouts to the assembly before anything else, then
		/// applies the remaining changes with continuous auto-dimensioning turned off. The finally
		/// block restores the user's auto-dimensioning setting even when applying throws.
		/// </summary>
		private void ApplyChangesToBoardInternal(ProjectData project, Part assembly, IDesignData boardData,
			IList<DesignChangeItemsViewModel> changes, ModelAttributesMapping attributesMapping, UiProgressData progressData)
		{
			RouteToolPathUtils.DisplayRouteToolPathInfo(errorHandlingService, boardData);

			var routeToolPaths = RouteToolPathUtils.GetRouteToolPathCutouts(boardData);

			if (assembly != null)
			{
				assembly.SetRouteToolPathCutouts(routeToolPaths);
			}

			var sketchPreferences = hostingService.McadSession.Preferences.Sketch;
			bool restoreAutoDimSetting = sketchPreferences.ContinuousAutoDimensioning;
			try
			{
				sketchPreferences.ContinuousAutoDimensioning = false;

				ApplyChangesToBoardInternal2(project, assembly, boardData, changes, attributesMapping, progressData);
			}
			finally
			{
				sketchPreferences.ContinuousAutoDimensioning = restoreAutoDimSetting;
			}
		}

		/// <summary>
		/// Applies the changes inside a logging scope and does nothing while a sketch is active.
		/// Missing 3D models are downloaded first, so later additions and shape changes can find
		/// their files. Multi-region designs are then handed to the builder. Single-region designs
		/// get contour, component, component type and variant changes in that order. In both cases
		/// the assembly and its components are saved at the end.
		/// </summary>
		private void ApplyChangesToBoardInternal2(ProjectData project, Part assembly, IDesignData boardData,
			IList<DesignChangeItemsViewModel> changes, ModelAttributesMapping attributesMapping, UiProgressData progressData)
		{
			using (var scopeLogger =  new ScopesLogger(errorHandlingService, true))
			{

			if (!IsValidApplyChangesContext())
			{
				return;
			}

			if (ImportExportSettings.IsTeamCenterMode)
			{
				TeamCenterFileExtensions.ClearPathCache();
				// In Teamcenter mode the path cache is cleared and the project's local folder
				// becomes the default folder.
				TeamCenterFileExtensions.SetDefaultFolder(project.LocalFolder);
			}

			progressData?.Update("Import Missing 3D Models");

			Update3dModels(assembly, boardData, changes);

			if (boardData.IsMultiRegion()) {
				multiRegionAssemblyBuilder.ApplyChanges(assembly, project, boardData, changes, attributesMapping);

			} else {

			var workPart = hostingService.McadSession.Parts.Work;
			// Change events stay blocked until the component steps are done, and the work part
			// saved just above is set again at that point.
			hostingService.BlockChangeEvent = true;

			scopeLogger.Debug("Applying board changes");

			//Contour
			boardConstructor.ApplyBoardChanges(project, boardData, changes, assembly, attributesMapping, progressData);

			errorHandlingService.Logger.Info("Project variant is " + boardData.DesignVariantName);

			//Components
			var serverSettingsCache = new ServerSettingsLazyCache(serverSettingsService, serverConnectionService, errorHandlingService, false);
			Component boardComponent = assembly.FindBoardComponent();
			if (boardComponent == null)
			{
				// Without a board component there is nothing to attach components to, so the apply
				// stops with an InformationMessageException.
				throw new InformationMessageException("Cannot find the board to apply changes");
			}

			var storage = new SerializedNxComponentStorage(boardComponent, errorHandlingService);
			// Because the storage is saved in the finally block, serialized component edits made
			// before a failure are still written.
			try
			{
			    int componentChangesCount = ComponentChangesCount(changes);
				// Component and component type steps run only when some change concerns a
				// component, a component type or a new component. Variant changes are processed
				// either way.
				if (componentChangesCount > 0)
				{
					progressData?.StartNewProgress("Applying Component Changes...", componentChangesCount);
					ApplyComponentChanges(project, boardData, changes, assembly, boardComponent, serverSettingsCache, storage, progressData, attributesMapping);
					ApplyComponentTypeChanges(project, boardData, changes, assembly, boardComponent, serverSettingsCache, storage, progressData, attributesMapping);
				}

				// Component variants
				ProcessComponentVariants(changes, assembly, boardComponent, storage, progressData);
			}
			finally
			{
				storage.Save();
			}

			hostingService.BlockChangeEvent = false;

			hostingService.McadSession.Parts.SetWork(workPart);
			}

			assembly.Save(BasePart.SaveComponents.True, BasePart.CloseAfterSave.False);
			}
		}

		/// <summary>
		/// Returns false while a sketch is active, after warning the user, or logging the warning
		/// under auto-test.
		/// </summary>
		private bool IsValidApplyChangesContext()
		{
			if (hostingService.McadSession.ActiveSketch != null)
			{
				if (!(autoTestService?.IsEnabled() ?? false))
				{
					uiService.ShowWarning(LocalizedStrings.CloseActiveSketch);
				}
				else
				{
					errorHandlingService.Logger.Warn(LocalizedStrings.CloseActiveSketch);
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// Downloads the missing 3D models for the variant being applied, then points model
		/// appearance changes at the downloaded files. The variant comes from the first variant
		/// change, or is the design's current variant when there is no such change. Models below
		/// the height setting are left out of the download.
		/// </summary>
		private void Update3dModels(Part assembly, IDesignData boardData, IEnumerable<DesignChangeItemsViewModel> changes)
		{
			using (var scopeLogger = new ScopesLogger(errorHandlingService, false)) 
			{ 
				string downloadedFilesPath = ImportExportSettings.GetDownloadedModelsFolderPath(assembly);
				string importFolderPath = ImportExportSettings.GetImportFolderPath(assembly);

				MechatronicAddIn.ErrorHandlingService.Logger.Info("Import folder path: " + importFolderPath);
				MechatronicAddIn.ErrorHandlingService.Logger.Info("Downloaded models folder path: " + downloadedFilesPath);
				MechatronicAddIn.ErrorHandlingService.Logger.Info("Export folder path: " + ImportExportSettings.GetExportedPartsFolderPath(assembly));
				MechatronicAddIn.ErrorHandlingService.Logger.Info("Imported Component Parts folder path: " + ImportExportSettings.GetImportedComponentPartsFolderPath(assembly));
				MechatronicAddIn.ErrorHandlingService.Logger.Info("Copper folder path: " + ImportExportSettings.GetCopperFolderPath(assembly));

				var changedVariant = changes.SelectMany(vm => vm.Changes).FirstOrDefault(item => item.ChangeType == DataChangeType.VariantChange);
				var variantId = changedVariant?.UniqueID ?? boardData.DesignVariantId;
				var variantName = changedVariant?.VariantName ?? boardData.DesignVariantName;

                int minComponentHeight =  measurementUnitsService.UnitToCoord(
                        BoardUnitType.MicroInch,
						(double)Mcad.NXAddIn.Properties.Settings.Default.IgnoreComponentsSmallerThanHeight);
				var filteredMcadModels = boardData.GetAll3dBodyModelsForVariantId(variantId, minComponentHeight);

				if (!string.IsNullOrEmpty(variantId))
				{
					scopeLogger.Debug($"Download missing models for variant {variantName} with Id = {variantId}.");
				}
				else
				{
					scopeLogger.Debug($"Download missing models for [No variations] variant.");
				}

				repositoryService.DownloadMissing3dBodyModels(serverConnectionService.CheckConnectionStatus(true),
					filteredMcadModels.ToList(), downloadedFilesPath, importFolderPath);


				// For each distinct body shape behind a model appearance change, the file path,
				// part name, display name and extension are copied from the downloaded model with
				// the same server id, so the later re-add uses the local file. Shapes with no
				// matching downloaded model keep their data.
				foreach (var data in changes.SelectMany(model => model.Changes)
						.Where(item => item.ChangeType == DataChangeType.Appearance && item.ChangeSubType == DataChangeSubType.Model)
						.Select(item => item.BoardObject).OfType<BoardComponent>().Select(component => component.ComponentType.BodyShape)
						.Distinct()
						.Select(shape => shape.ModelData)
						.ToList())
				{
					var downloadedData = filteredMcadModels.FirstOrDefault(model => model.ModelIdOnServer == data.ModelIdOnServer);

					if (downloadedData != null)
					{
						data.ModelFilePath = downloadedData.ModelFilePath;
						data.ModelPartName = downloadedData.ModelPartName;
						data.ModelDisplayName = downloadedData.ModelDisplayName;
						data.ModelFileExtension = downloadedData.ModelFileExtension;
					}
				}

			}
		}

		/// <summary>
		/// Sets or clears component variants for each variant change. Remove clears the variant for
		/// the component's type; Add and ComponentShape set it to the change's variant name; other
		/// change types are ignored. Components not found by designator are skipped.
		/// </summary>
		private void ProcessComponentVariants(IList<DesignChangeItemsViewModel> changes, Part assembly, Component boardComponent, SerializedNxComponentStorage storage, UiProgressData progressData)
		{
			var componentChanges = GetComponentVariantChanges(changes);

			if (!componentChanges.Any())
			{
				return;
			}
			foreach (var change in componentChanges)
			{
				var boardObject = change.BoardObject;
				var designator = change.ObjectDesignator;
				var manager = AssemblyManager.GetInstance();

				INxComponentProxy component = manager.FindComponentByDesignator(assembly, boardComponent, storage, designator);
				if (component == null)
				{
					continue;
				}
				var componentId = (boardObject as BoardComponent)?.ComponentType?.Id;
				switch (change.ChangeType)
				{
					case DataChangeType.Remove:
						component.RemoveComponentVariant(componentId);
						break;
					case DataChangeType.ComponentShape:
					case DataChangeType.Add:
						var variant = change.VariantName;
						component.SetComponentVariant(componentId, variant);
						break;
				}
			}
		}

		/// <summary>
		/// Applies component-level changes one at a time, with active document notifications
		/// suspended and re-enabled in the finally block. Appearance changes are moved to the end,
		/// so the changes [Appearance A, Add B, Remove C] run as B, C, A. Except works on sets, so
		/// a change listed twice among the other changes runs once.
		/// </summary>
		private void ApplyComponentChanges(ProjectData projectData, IDesignData boardData, IList<DesignChangeItemsViewModel> changes,
			Part asmPart, Component boardComponent, ServerSettingsLazyCache serverSettingsCache, SerializedNxComponentStorage storage, UiProgressData progressData, ModelAttributesMapping attributesMapping)
		{
			using (var scopeLogger = new ScopesLogger(errorHandlingService, false))
			{
				var componentChange = changes.SelectMany(c => c.Changes)
					.Where(x => x.ObjectType == DataChangeObjectType.Component ||
					            x.ObjectType == DataChangeObjectType.ComponentType || 
					            x.ObjectType == DataChangeObjectType.NewComponent)
					.ToList();

				var componentAppearanceChange = componentChange.Where(item => item.ChangeType == DataChangeType.Appearance).ToList();
				var componentOtherChanges = componentChange.Except(componentAppearanceChange).Concat(componentAppearanceChange).ToList();
				documentService.ActiveDocNotificationSuspended = true;

				try
				{
					// In Teamcenter mode with Teamcenter components, the imported components
					// folder becomes the default folder and its parts are cached before any
					// component is added.
					if (ImportExportSettings.IsTeamcenterModeWithTeamcenterComponents)
					{
						var importedComponentsPath = ImportExportSettings.GetImportedComponentPartsFolderPath(asmPart);
						TeamCenterFileExtensions.SetDefaultFolder(importedComponentsPath);
						TeamCenterFileExtensions.FillComponentsCache(importedComponentsPath);
					}
					
					// This runs once before the loop, so every change below starts from an
					// assembly without zombie components.
					componentAppender.EraseZombieComponents(asmPart);
					foreach (var item in componentOtherChanges)
					{
						scopeLogger.Debug(string.Format("Applying change {0}", item));

						progressData?.IncProgress();

						switch (item.ChangeType)
						{
							case DataChangeType.Add:
								ApplyComponentAdditionChange(projectData, boardData, item, asmPart, boardComponent, serverSettingsCache, storage, attributesMapping);
								break;

							case DataChangeType.Remove:
								ApplyComponentRemovalChange(item, asmPart, boardComponent, storage);
								break;

							case DataChangeType.Placement:
								ApplyComponentPlacementChange(projectData, boardData, item, asmPart, boardComponent, storage);
								break;

							case DataChangeType.LockedState:
								ApplyComponentLockedStateChange(projectData, boardData, item, asmPart, boardComponent, storage);
								break;
							case DataChangeType.Appearance:
								ApplyComponentAppearanceChange(projectData, item, boardData, asmPart, serverSettingsCache, storage, boardComponent, componentChange, attributesMapping);
								break;
							// ComponentShape and Properties changes are handled by
							// ApplyComponentTypeChanges, so here they do nothing. Any other change
							// type is logged as unsupported.
							case DataChangeType.ComponentShape:

							case DataChangeType.Properties:
								break;
							default:
								errorHandlingService.Logger.Error("Unsupported change type: " + item.ChangeType);
								break;
						}
					}
				}
				finally
				{
					documentService.ActiveDocNotificationSuspended = false;
				}
			}
		}

		/// <summary>
		/// An appearance change is applied as a removal followed by an addition, after the change
		/// item is updated from the other component changes in the same batch.
		/// </summary>
		private void ApplyComponentAppearanceChange(ProjectData projectData, DesignChangeItem changeItem,
			IDesignData boardData, Part asmPart, ServerSettingsLazyCache serverSettingsCache,
			SerializedNxComponentStorage storage, Component boardComponent, List<DesignChangeItem> boardObjectChangeItems,
			ModelAttributesMapping attributesMapping)
		{
            DesignChangeItemUtils.UpdateAppearanceChange(changeItem, boardObjectChangeItems);
			ApplyComponentRemovalChange(changeItem, asmPart, boardComponent, storage);
			ApplyComponentAdditionChange(projectData, boardData, changeItem, asmPart, boardComponent, serverSettingsCache, storage, attributesMapping);
		}

		/// <summary>
		/// Counts component, component type and new component changes over all view models. The
		/// count serves as the progress total and decides whether the component steps run at all.
		/// </summary>
		private int ComponentChangesCount(IList<DesignChangeItemsViewModel> changes)
		{
			int cnt = 0;
			foreach (var modelsviewmodel in changes)
			{
				var changeCount = modelsviewmodel.Changes.Where(x => x.ObjectType == DataChangeObjectType.Component ||
				                                                          x.ObjectType == DataChangeObjectType.ComponentType ||
				                                                          x.ObjectType == DataChangeObjectType.NewComponent).Count();
				cnt += changeCount;
			}

			return cnt;
		}


		/// <summary>
		/// Checks after a shape import whether the component's part has no visible body. A part
		/// counts as simple when none of its bodies is unblanked, including when it has no bodies.
		/// In that case a body is built: a sketch on the XY plane at the origin is drawn from the
		/// footprint shape and extruded from 0 to the body height. The height is at least OneMil,
		/// so a zero height still gives a solid. Returns true only when that body is built.
		/// </summary>
		private bool CheckComponentShapeReplaceFallback(INxComponentProxy comp, ComponentBodyShape shape)
		{
			if (comp?.Instance != null)
			{
				// Check if it's physical component of simple
				bool isSimple = false;
				var part = comp.Instance.Prototype as Part;
			    if (part != null)
			    {
			        isSimple = part.Bodies.ToArray().Where(b => !b.IsBlanked).Any() ? false : true;
			    }

				if (isSimple)
				{
					// Convert to phisical component with hardcoded body shape
					var plane = part.Planes.CreatePlane(new Point3d(0, 0, 0), new NXOpen.Vector3d(0, 0, 1), NXOpen.SmartObject.UpdateOption.WithinModeling);
					var sketchInPlaceBuilder = part.Sketches.CreateSketchInPlaceBuilder2(null);
					sketchInPlaceBuilder.PlaneReference = plane;
					var sketch = sketchInPlaceBuilder.Commit() as Sketch;
					sketch.Activate(Sketch.ViewReorient.False);
					// The sketch builder and the helper plane are destroyed once the sketch
					// exists; the sketch stays active while the shape is drawn into it and
					// extruded.
					sketchInPlaceBuilder.Destroy();
					plane.DestroyPlane();
					var height = Math.Max(Precision.OneMil, measurementUnitsService.ConvertToNXUnits(shape.Height, BoardUnitType.Coords));

					shapeConverter.CreateSketchFromShape(shape.Shape, ref sketch, false);
					FeatureUtils.CreateExtrude(sketch, new Tuple<double, double>(0, height));
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Collects the components to add: the change's board component, or every component of a
		/// new component type carried in NewObject. When neither is present, an empty list is
		/// passed to the appender.
		/// </summary>
		private void ApplyComponentAdditionChange(ProjectData projectData, IDesignData boardData, DesignChangeItem change, Part asmPart,
			Component board, ServerSettingsLazyCache serverSettingsCache, SerializedNxComponentStorage storage, ModelAttributesMapping attributesMapping)
		{
			var components = new List<BoardComponent>();
			if (change.BoardObject is BoardComponent boardComponent)
			{
				components.Add(boardComponent);
			}
			else if (change.NewObject != null)
			{
				if (change.NewObject is BoardComponentType boardComponentType)
					components.AddRange(boardComponentType.Components);
			}
			componentAppender.ApplyComponentAdditionChanges(projectData, boardData, components, asmPart, board, serverSettingsCache, storage, attributesMapping);

		}

		/// <summary>
		/// Removes components by designator. The designators come from the board object, else from
		/// ObjectDesignator, else from AssociatedComponentDesignator split on semicolons and
		/// spaces, so "R1; R2" gives R1 and R2. Physical components are removed from the assembly,
		/// and serialized ones are removed from the storage.
		/// </summary>
		private void ApplyComponentRemovalChange(DesignChangeItem change, Part assembly, Component boardComponent, SerializedNxComponentStorage storage)
		{
			IEnumerable<INxComponentProxy> components = AssemblyManager.GetInstance().GetAllComponents(assembly, boardComponent, storage, false);
			List<string> designators = new List<string>();
			if (change.BoardObject != null)
			{
				designators.Add(change.BoardObject.Designator);
			}
			else if(!String.IsNullOrEmpty(change.ObjectDesignator))
			{
				designators.Add(change.ObjectDesignator);
			}
			else
			{
				designators.AddRange(change.AssociatedComponentDesignator.Split(new char[] { ';', ' '}, StringSplitOptions.RemoveEmptyEntries));
			}

			foreach (var designator in designators)
			{
				
				var comp = components.FirstOrDefault(c => c.Designator == designator);

				if(comp == null)
					return;

				if (comp.Instance != null)
				{
					assembly.ComponentAssembly.RemoveComponent(comp.Instance);
				}
				else
				{
					storage.RemoveSerializedComponentFromStorage(comp.Designator);
				}
			}
		}

		/// <summary>
		/// Moves a component to the placement given by the design. The updated data comes from
		/// NewObject, else from the design by Id, else from the design by designator. If none is
		/// found, or no assembly component has the designator, nothing changes.
		/// </summary>
		private void ApplyComponentPlacementChange(ProjectData project, IDesignData boardData, DesignChangeItem change,
			Part assembly, Component boardComponent, SerializedNxComponentStorage storage)
		{
			using (var scopeLogger = new ScopesLogger(MechatronicAddIn.ErrorHandlingService, false))
			{
				var changedObject = change.BoardObject;
				if (!(changedObject is BoardComponent))
				{
					return;
				}

				var updatedComponent = change.NewObject as BoardComponent;
				if (updatedComponent == null)
				{
					updatedComponent = boardData.GetComponentById(((BoardComponent)changedObject).Id);
				}
				if (updatedComponent == null)
				{
					updatedComponent = boardData.GetBoardObjectByDesignator(changedObject.Designator) as BoardComponent;
				}

				if (updatedComponent == null)
				{
					return;
				}

				var component =
					AssemblyManager.GetInstance()
						.GetAllComponents(assembly, boardComponent, storage, false)
						.FirstOrDefault(c => c.Designator == changedObject.Designator);

				if (component == null)
				{
					return; // NB !!! Possible inconsistenly
				}

				bool updatedComponentUsesOwn3dBody = !component.GetIsUses3dModelFromAdLibrary(); // There is a mess with Uses own 3D body flag ! The confusing thing is that design data produced via pull is different from what component proxy knows about the same thing, so we have to updated as pull does !!!
				bool bodyShapeIncludesInnerTransform =
					updatedComponent.ComponentType?.BodyShape?.ModelData?.IsEcadProvidesRaw3dModel ?? false; // quick fox for now; we may need to check model for consistency

				string logStr = $"Applying placement change for component {updatedComponent}. ";
				if (updatedComponentUsesOwn3dBody)
					logStr += "The component uses own 3D model, ";
				else
					logStr += "The component uses AD 3D model, ";
				if (bodyShapeIncludesInnerTransform)
					logStr += "incoming placement includes inner body transform";
				else
					logStr += "incoming placement does not include inner body transform";
				scopeLogger.Debug(logStr);

				// The matrix includes the inner body transform when the component uses its own 3D
				// body or the model is a raw ECAD model; otherwise it is the plain component
				// transform. Both are built over the board's Z range and then translated from PCB
				// to NX space.
				var zRange = boardData.GetBoardRegionZRange(null);
				DoubleMatrix matrix = updatedComponentUsesOwn3dBody || bodyShapeIncludesInnerTransform  // custom (physical) body
					? updatedComponent.GetInnerBodyTransformationOnBoard(zRange, errorHandlingService)
					: updatedComponent.GetComponentTransformationOnBoard(zRange);
				matrix = transformService.TranslationPcbToNX(matrix);

                // Physical instances are repositioned in the assembly, while serialized components
                // only have their stored transformation replaced.
                if (component.Instance != null)
                {
                    TransformationUtils.ApplyPositionToPhysicalComponent(component.Instance, matrix, transformService, hostingService);
                }
                else
                {
					// Update transform
					component.Transformation = matrix;
                }
            }
		}

		/// <summary>
		/// Applies component type changes. Shape changes are wrapped so a failure is logged and the
		/// next change still runs, while an exception from a property change ends the loop.
		/// </summary>
		private void ApplyComponentTypeChanges(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, Part asmPart, Component boardComponent, ServerSettingsLazyCache serverSettingsCache, SerializedNxComponentStorage storage, UiProgressData progressData, ModelAttributesMapping attributesMapping)
		{
			foreach (var modelsviewmodel in changes)
			{
				foreach (var item in modelsviewmodel.Changes.Where(x => x.ObjectType == DataChangeObjectType.ComponentType))
				{
					progressData?.IncProgress();
					switch (item.ChangeType)
					{
						case DataChangeType.ComponentShape:

							try
							{
								ApplyComponentShapeChange(project, boardData, item, asmPart, boardComponent, serverSettingsCache, storage, attributesMapping);
							}
							catch (Exception exc)
							{
								errorHandlingService.LogError("Cant apply component change cause " + exc.Message, exc);
							}

							break;
						case DataChangeType.Properties:
							ApplyComponentPropChange(item, asmPart, boardComponent, serverSettingsCache, storage);

							break;
					}
				}
			}
		}


		/// <summary>
		/// Replaces the 3D shape of a component type. Matching components are looked up by CCID
		/// when recognition is on and the type has one, else by type id, else by the designators of
		/// the type's components; if none is found the method returns. For a physical component the
		/// bodies of its prototype part are replaced once, which changes every instance of that
		/// part. Serialized components only get their parameters updated.
		/// </summary>
		private void ApplyComponentShapeChange(ProjectData project, IDesignData boardData, DesignChangeItem change,
			Part assembly, Component boardComponent, ServerSettingsLazyCache serverSettingsCache, SerializedNxComponentStorage storage, ModelAttributesMapping attributesMapping)
		{
			using (new ScopesLogger(errorHandlingService, false))
			{
				var downloadedFilesPath = ImportExportSettings.GetDownloadedModelsFolderPath(assembly);

				var modelData = change.BoardComponentType.BodyShape.ModelData;

				// The model file is looked up in the downloaded models folder under the model's
				// part name and extension, the names Update3dModels copies in.
				var modelFilePath = System.IO.Path.Combine(downloadedFilesPath,
				modelData.ModelPartName + modelData.ModelFileExtension);

				var allComponents = new List<INxComponentProxy>();

				var manager = AssemblyManager.GetInstance();

				if (serverSettingsCache.EnableComponentsRecognition && change.BoardComponentType.HasCCID)
				{
					allComponents = manager
						.FindComponentsByCcid(assembly, boardComponent, serverSettingsCache, storage, 
                            change.BoardComponentType.CompanyComponentId).ToList();
				}

				if (allComponents == null || !allComponents.Any())
				{
					allComponents = manager
						.GetComponentsByTypeId(assembly, boardComponent, change.BoardComponentType.Id, serverSettingsCache, storage).ToList();
				}

                if (!allComponents.Any())
                {
                    foreach (var newBoardComponent in change.BoardComponentType.Components.Select(c => c.Designator))
                    {
						var foundComponent = manager.FindComponentByDesignator(assembly, boardComponent, storage, newBoardComponent);
                        if (foundComponent != null)
                        {
							allComponents.Add(foundComponent);
                        }
                    }

                }

                if (!allComponents.Any())
				{
					return;
				}

				var component = allComponents.First();

				if (component?.Instance != null)
				{
					// The component is made the work component so the bodies are deleted from and
					// imported into its part, and ResetWorkComponent undoes this after the import.
					manager.SetWorkComponent(assembly, component.Instance.DisplayName, null);
					var comp = component.Instance.Prototype as Part;

					if (change.OldObject != null)
					{
						var oldType = change.OldObject as BoardComponentType;

						// When the old type id differs from the change's component id, ignoring
						// case, the component is removed and re-added instead of having its bodies
						// replaced. The parameters are then written to the part of the first
						// component found for the new type.
						if (oldType != null && !change.ComponentId.Equals(oldType.Id, StringComparison.OrdinalIgnoreCase))
						{
							ApplyComponentRemovalChange(change, assembly, boardComponent, storage);
							
							ApplyComponentAdditionChange(project, boardData, change, assembly, boardComponent, serverSettingsCache, storage, attributesMapping);
							
							allComponents = manager
								.GetComponentsByTypeId(assembly, boardComponent, change.BoardComponentType.Id, serverSettingsCache, storage).ToList();
							if (!allComponents.Any())
							{
								return;
							}
							component = allComponents.First();
							UpdateComponentTypeParameters(assembly, boardComponent, component.Instance, change.BoardComponentType,
								modelData, serverSettingsCache);
							return;
						}
					}
				    comp.DeleteAllBodies();

				    var import = comp.ImportManager.CreateParasolidImporter();
					import.FileName = modelFilePath;
					import.Commit();
					import.Destroy();
					manager.ResetWorkComponent();

					// When the import left no visible body, a body is built from the footprint,
					// and the component is marked as fallback with a warning naming the type.
					if (CheckComponentShapeReplaceFallback(component, change.BoardComponentType.BodyShape))
                    {
						component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIsFallback, "1");
						errorHandlingService.LogWarning(string.Format(
							CommonLocalizedStrings.MessageModelWasNotProperlyImported,
							change.BoardComponentType.Id), objectDesignator: change.ObjectDesignator);
                    }
					UpdateComponentTypeParameters(assembly, boardComponent, component.Instance, change.BoardComponentType,
						modelData, serverSettingsCache);
					return;
				}

				foreach (var comp in allComponents)
				{
					UpdateComponentParameters(comp, change.BoardComponentType, modelData, serverSettingsCache);
				}
			}
		}

		/// <summary>
		/// Writes component type parameters and applies a new designator for a properties change.
		/// The type is taken from the old component when both old and new components are set,
		/// otherwise from the change, and an error is logged when neither gives one. Parameters are
		/// not written when the old component uses its own 3D body.
		/// </summary>
		private void ApplyComponentPropChange(DesignChangeItem changeItem, Part asmPart, Component boardComponent, ServerSettingsLazyCache serverSettingsCache, SerializedNxComponentStorage storage)
		{
			var manager = AssemblyManager.GetInstance();

			var components = manager.GetAllComponents(asmPart, boardComponent, storage, false);
			var componentType = changeItem.BoardComponentType;

			var newComponent = changeItem.NewObject as BoardComponent;
			var oldComponent = changeItem.BoardObject as BoardComponent;
			
			if (newComponent == null || oldComponent == null)
			{
				if (componentType == null)
				{
					errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotApplyPropertiesChangeForComponent0, changeItem.ComponentId));
					return;
				}
			}
			else
			{
				componentType = oldComponent.ComponentType;
			}
			
			var designators = componentType.Components.Select(c => c.Designator);
			var allComponents = components.Where(c => designators.Contains(c.Designator)).ToList();

			if (!(oldComponent?.IsMcadUsesOwn3dBody ?? false))
			{
				if (allComponents.Any())
				{
					var modelData = changeItem.BoardComponentType.BodyShape.ModelData;
					var firstComponent = allComponents.First().Instance;
					// When the first matching component is physical, every component sharing its
					// part is updated. Otherwise each matching serialized component is updated in
					// turn.
					if (firstComponent != null)
					{
						UpdateComponentTypeParameters(asmPart, boardComponent, firstComponent, changeItem.BoardComponentType,
							modelData, serverSettingsCache);
					}
					else
					{
						foreach (var comp in allComponents)
						{
							UpdateComponentParameters(comp, changeItem.BoardComponentType, modelData, serverSettingsCache);
						}
					}
				}
			}

			// Only the first matching component takes the new designator, with a name checked
			// against the assembly's existing names.
			if (newComponent != null)
			{
				var instance = allComponents.FirstOrDefault();
				if (instance != null)
				{
					instance.Designator = newComponent.Designator;
					instance.SetName(manager.GetVerifiedComponentName(asmPart, boardComponent, storage, newComponent.Designator));
				}

				// #5214
				if (designChangesPolicy.HandleUnrecognizedModelAsFree3dBody
					&& serverSettingsCache.EnableComponentsRecognition
					&& serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.CCID 
					&& !newComponent.IsFree3DBody)
				{
					instance.SetIsMarkedAsAssociatedByCCID(true);
				}
			}
		}

		/// <summary>
		/// Adds or removes a Fix constraint so the component matches the locked state in the
		/// design. A component that is to be locked and already has any constraint is left as it
		/// is, so no second constraint is added. For serialized components only IsLocked is set on
		/// the proxy.
		/// </summary>
		private void ApplyComponentLockedStateChange(ProjectData project, IDesignData boardData,
			DesignChangeItem change, Part asmPart, Component boardComponent, SerializedNxComponentStorage storage)
		{
			var changedObject = change.BoardObject;
			if (!(changedObject is BoardComponent))
			{
				return;
			}

			var manager = AssemblyManager.GetInstance();

			var updatedComponent = change.NewObject as BoardComponent;
			if (updatedComponent == null)
			{
				updatedComponent = boardData.GetComponentById(((BoardComponent) changedObject).Id);
			}
			if (updatedComponent == null)
			{
				updatedComponent = boardData.GetBoardObjectByDesignator(changedObject.Designator) as BoardComponent;
			}

			if (updatedComponent == null)
			{
				return;
			}

			var component =
				manager
					.GetAllComponents(asmPart, boardComponent, storage, false)
					.FirstOrDefault(c => c.Designator == changedObject.Designator);

			if (component == null)
			{
				return; // NB !!! Possible inconsistenly
			}

			if (component.Instance != null)
			{
				if (updatedComponent.IsLocked && component.Instance.GetConstraints().Any())
				{
					return;
				}


				if (updatedComponent.IsLocked)
				{
					manager.AddFixConstraint(component.Instance, asmPart);
				}
				else
				{
					manager.DeleteFixConstraint(component.Instance, asmPart);
				}
			}
			else
			{
				component.IsLocked = true;
			}
		}

		/// <summary>
		/// Sets the component type id parameter and turns any failure into a warning instead of an
		/// exception. The warning names the instance, or the designator for a serialized component.
		/// </summary>
		private void SetComponentTypeParameter(INxComponentProxy newComponent, string componentTypeId, bool setToModel = true)
		{
			try
			{
				newComponent.SetComponentParameter(ParamsStorage.ComponentTypeParameterId, componentTypeId, setToModel);
			}
			catch (Exception exc)
			{
				var name = newComponent.Instance != null ? newComponent.Instance.DisplayName : newComponent.Designator;
				errorHandlingService.LogWarning(
					"Failed to set parameter '" + ParamsStorage.ComponentTypeParameterId + "' for '" + name +
					"': " + exc.Message);
			}
		}


		/// <summary>
		/// Writes the type's properties, ids, GUIDs, model data and body height to one component,
		/// and returns false instead of throwing on failure. Existing type properties are deleted
		/// only when the type has a property list, so a null list leaves them in place. paramName
		/// and paramVal track the step in progress, so the debug log in the catch names the
		/// parameter that failed.
		/// </summary>
		private bool UpdateComponentParameters(INxComponentProxy component, BoardComponentType componentType, Board3dBodyModelData modelData, ServerSettingsLazyCache serverSettingsCache)
		{
			string paramName = null;
			string paramVal = null;
			try
			{
				if (componentType.Properties != null)
				{
					component.DeleteComponentTypeProperties();
					foreach (var prop in componentType.Properties)
					{
						paramName = prop.Item1;
						paramVal = prop.Item2;
						component.SetComponentTypeProperty(prop.Item1, prop.Item2);
					}
				}

				paramName = ParamsStorage.ComponentTypeParameterId;
				paramVal = componentType.Id;
				component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterId, componentType.Id);

				paramName = ParamsStorage.ComponentTypeParameterItemGuid;
				paramVal = componentType.ItemGuid;
				component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterItemGuid, componentType.ItemGuid);

				paramName = ParamsStorage.ComponentTypeParameterRevisionGuid;
				paramVal = componentType.RevisionGuid;
				component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterRevisionGuid, componentType.RevisionGuid);

				paramName = ParamsStorage.ComponentTypeParameterDisplayName;
				paramVal = modelData.ModelDisplayName;
				component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterDisplayName, modelData.ModelDisplayName);
				paramName = ParamsStorage.ComponentTypeParameterPartName;
				paramVal = modelData.ModelPartName;
				component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterPartName, modelData.ModelPartName);
				paramName = ParamsStorage.ComponentTypeParameterIdOnServer;
				paramVal = modelData.ModelIdOnServer;
				component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer, modelData.ModelIdOnServer);
				paramName = ParamsStorage.ComponentTypeParameterFileHash;
				paramVal = modelData.ModelFileHash;
				component.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash, modelData.ModelFileHash);

				paramName = ParamsStorage.BodyShapeHeight;
				// Invariant culture keeps the stored height independent of locale: 1.5 is stored
				// as "1.5", never as "1,5".
				paramVal = componentType.BodyShape.Height.ToString(CultureInfo.InvariantCulture);
				component.SetComponentTypeParameter(ParamsStorage.BodyShapeHeight,
					componentType.BodyShape.Height.ToString(CultureInfo.InvariantCulture));

				// The CCID parameter, whose name comes from the server setting, is written only
				// when recognition is on, the type has a CCID and the setting names a parameter.
				// Recognition must also be None, or be CCID with the component using a library 3D
				// model.
				if (serverSettingsCache.EnableComponentsRecognition && componentType.HasCCID &&
					!string.IsNullOrEmpty(serverSettingsCache.CompanyComponentId))
				{
					if (serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.None || 
						(serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.CCID && component.GetIsUses3dModelFromAdLibrary()))
					{
						paramName = serverSettingsCache.CompanyComponentId;
						paramVal = componentType.CompanyComponentId;
						component.SetComponentParameter(serverSettingsCache.CompanyComponentId, componentType.CompanyComponentId);
					}
				}

				return true;
			}
			catch (Exception exc)
			{
                
                errorHandlingService.Logger.Debug(paramName + ": " + paramVal); // #5608
				var name = component.Designator;
				if (component.Instance != null)
				{
					name = component.Instance.DisplayName;
				}
				errorHandlingService.Logger.Error(exc, string.Format(LocalizedStrings.MessageFailedToUpdateComponentParameters0, name));
			}

			return false;
		}


		/// <summary>
		/// Updates every component under the board that shares the given component's prototype
		/// part, wrapping each in a simple proxy. Each failure adds a warning with that component's
		/// display name.
		/// </summary>
		private void UpdateComponentTypeParameters(Part assembly, Component boardComponent, Component componentPart,
			BoardComponentType componentType, Board3dBodyModelData modelData, ServerSettingsLazyCache serverSettingsCache)
		{
			var allComponents = new List<Component>();

			var manager = AssemblyManager.GetInstance();
			allComponents.AddRange(manager
				.GetAllComponentsByPart(assembly, boardComponent, componentPart.Prototype as Part));

			foreach (var comp in allComponents.Select(component => new SimpleNxComponentProxy(component)))
			{
				if (!UpdateComponentParameters(comp, componentType, modelData, serverSettingsCache))
				{
					errorHandlingService.LogWarning(string.Format(
						LocalizedStrings.MessageFailedToUpdateComponentParameters0, 
						comp.Instance.DisplayName));
				}
			}
		}

		/// <summary>
		/// Returns a file path in an "updatedComponents" subfolder of the destination, numbered by
		/// a counter shared across calls. The first call uses "updatedComponents" and later calls
		/// use "updatedComponents_1", "updatedComponents_2" and so on. When the file already exists
		/// in the chosen folder, the next number is tried.
		/// </summary>
		private string GetUpdatedComponentsFilePath(string destinationFolder, string fileName)
		{
			int attempt = updateCounter;
			updateCounter++;

			var sub = "updatedComponents" + (attempt > 0 ? string.Format("_{0}", attempt) : string.Empty);
			var path = System.IO.Path.Combine(System.IO.Path.Combine(destinationFolder, sub), fileName);
			if (System.IO.File.Exists(path))
			{
				if (updateCounter > 0)
				{
					return GetUpdatedComponentsFilePath(destinationFolder, fileName);
				}

				System.IO.File.Delete(path);
			}
			return path;
		}

        /// <summary>
        /// Gathers the changes whose object is a component variant or a design variant from every
        /// view model, in their original order.
        /// </summary>
        private IEnumerable<DesignChangeItem> GetComponentVariantChanges(
            IList<DesignChangeItemsViewModel> changes)
		{
			var result = new List<DesignChangeItem>();

			foreach (var modelsviewmodel in changes)
			{
				var changeItems = modelsviewmodel.Changes.Where(c => c.ObjectType == DataChangeObjectType.ComponentVariant
				                                                     || c.ObjectType == DataChangeObjectType.Variant);

				result.AddRange(changeItems);
			}

			return result;
		}

		/// <summary>
		/// Being static, the counter is shared by all instances and keeps rising for the life of
		/// the process.
		/// </summary>
		private static int updateCounter;

		/// <summary>
		/// Empties the exported parts folder of the active assembly; nothing happens when no
		/// assembly is active.
		/// </summary>
		public void ClearExportedPartsData()
		{
			var assemblyPart = hostingService.ActiveAssembly();

			if (assemblyPart == null)
			{
				return;
			}

			var extendedModelsFolderPath = ImportExportSettings.GetExportedPartsFolderPath(assemblyPart);

			extendedModelsFolderPath.DeleteFolderContent();
		}

		/// <summary>
		/// Empties the downloaded models and import folders of the assembly last used for applying
		/// changes, or of the active assembly when there is none. Passing true skips both folders.
		/// </summary>
		public void ClearDownloadedProjectModelsData(bool notDeleteCachedDecals)
		{
			if (notDeleteCachedDecals)
			{
				return;
			}

			var assemblyPart = this.assemblyPart ?? hostingService.ActiveAssembly();

			if (assemblyPart == null)
			{
				return;
			}

			var downloadedModelsFolderPath = ImportExportSettings.GetDownloadedModelsFolderPath(assemblyPart);

			downloadedModelsFolderPath.DeleteFolderContent();

			var importFolderPath = ImportExportSettings.GetImportFolderPath(assemblyPart);

			importFolderPath.DeleteFolderContent();
		}

		public void ClearCachedBoardDesignDecals(bool notDeleteCachedDecals) { }
	}
}
