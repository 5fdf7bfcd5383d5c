/*
 * Applies a set of detected board design changes to the Creo board assembly and records board
 * metadata on the assembly. ApplyChanges runs board outline changes first, then component,
 * component variant and copper changes, against one serialized component storage that is saved at
 * the end. Creo decimal-place and accuracy settings are captured before the work and restored or
 * reported in a finally block. The region helpers work out which board regions a board area, hole
 * or cutout change touches: existing objects are matched by unique id or designator against
 * features already in the region parts, and new objects are matched by geometry against the
 * `regions` shapes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Issues;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal partial class BoardAssemblyImporter : IDisposable
    {
        private List<BoardHole> holesToAdd = new List<BoardHole>();
        private readonly List<string> modelsFailedConvertByCustomCsys = new List<string>();
        /// <summary>
        /// Case-insensitive name-to-count map, cleared at the start of every ApplyChanges call so
        /// counts from an earlier import never carry over.
        /// </summary>
        private readonly Dictionary<string, int> featNames = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public event ProgressStartEventHandler ProgressStarted;
        public event ProgressChangeStatusEventHandler ProgressStatusChanged;
        public event ProgressIncrementEventHandler ProgressIncremented;

        public BoardAssemblyImporter(
          BoardContext boardContext,
          ServerSettingsLazyCache serverSettingsCache,
          IComponentCompositionService compositionService,
          ICreoHostingService creoHostingService)
        {
            this.creoHostingService = creoHostingService;
            this.compositionService = compositionService;
            errorHandlingService = compositionService.Resolve<IErrorHandlingService>();
            designChangesPolicy = compositionService.Resolve<IDesignChangesPolicy>();
            serverConnectionService = compositionService.Resolve<IServerConnectionService>();
            this.serverSettingsCache = serverSettingsCache;
            partsLibrary = compositionService.Resolve<PartsLibrary>();
            boardGeometryService = compositionService.Resolve<IBoardGeometryService>();
            designChangeDetectionService = compositionService.Resolve<IDesignChangeDetectionService>();
            measurementUnitsService = compositionService.Resolve<IMeasurementUnitsService>();
            settingsService = compositionService.Resolve<CreoSettingsService>();
            designShapeService = compositionService.Resolve<IDesignShapeService>();
            sketchSmartModificationService = compositionService.Resolve<ISketchSmartModificationService>();
            // An empty design with no components, holes, cutouts or areas, used as the "old" side
            // of a change detection when the whole board must be compared from scratch.
            emptyDesignData = new BoardDesignData(new List<BoardComponentType>(), new List<BoardHole>(), new List<BoardCutout>(), new List<BoardArea>(), false, errorHandlingService, false);
            analyticsService = compositionService.Resolve<IAnalyticsService>();
            this.boardContext = boardContext;
        }

        public void ApplyChanges(IDesignData boardData, IList<DesignChangeItemsViewModel> changes)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                // The accuracy lower bound is read before anything runs so the finally block can
                // report whether the import changed it.
                var oldLowerBound = CreoApplication.ApiGetAccuracyLowerBound();
                // -1 marks "not yet read": if the code throws before ApplyDefaultDecimalPlaces is
                // read, the finally block skips restoring it.
                var decimalPlaces = -1;
                try
                {
                    featNames.Clear();
                    // Built per call from the current board context, so region and part lookups
                    // reflect the assembly as it is now.
                    assemblyExplorer = new BoardAssembly(boardContext);
                    decimalPlaces = CreoApplication.ApiGetDefaultDecimalPlaces();
                    CreoApplication.ApiUpdateDefaultDecimalPlacesOption();
                    rootTransformService = new GeometryTransformService(boardContext.Assembly);
                    errorHandlingService.Logger.Info("Parts Library Folder Path " + boardContext.Configuration.PartsLibraryFolderPath);
                    errorHandlingService.Logger.Info("Copper collaboration is " + (boardContext.Configuration.EnableCopperCollaboration ? "Enabled" : "Disabled"));
                    errorHandlingService.Logger.Info("Vias collaboration is " + (boardContext.Configuration.EnableViasCollaboration ? "Enabled" : "Disabled"));
                    errorHandlingService.Logger.Info("Accuracy is " + (boardContext.Configuration.AbsoluteAccuracy ? "Absolute" : "Relative"));
                    errorHandlingService.Logger.Info("Windchill Server is " + ProFileManagement.ActiveWindchillServer);

                    bool changesApplied;
                    bool hasMergedPanels;
                    // Board changes must succeed before anything else runs; the second out value
                    // is discarded, and a failure returns early while the finally block still
                    // stamps properties, restores settings and saves storage if present.
                    if (!ApplyBoardChanges(changes, out changesApplied, out _, out hasMergedPanels))
                    {
                        errorHandlingService.LogError("Failed to apply board changes");
                        return;
                    }

                    // If panels were merged during sync we need to recalculate the existing parts relations
                    IList<DesignChangeItemsViewModel> changesForPartsMap = changes;
                    if (hasMergedPanels)
                    {
                        // Merged panels make the incoming change list stale, so the board data is
                        // compared against an empty design to rebuild the change list from the
                        // whole current board.
                        changesForPartsMap = designChangeDetectionService.DetectDesignChanges(boardContext.BoardData, emptyDesignData);
                    }

                    // A multiregion board keeps its serialized component data on the root
                    // assembly; a single-region board keeps it on the board outline part.
                    var md = assemblyExplorer.IsMultiregion ? assemblyExplorer.RootAssembly : (ProModel)assemblyExplorer.BoardOutlinePart;
                    storage = new SerializedCreoComponentStorage(md, errorHandlingService);

                    // changesApplied is passed by reference so component changes can set it, and
                    // the resulting value then decides how copper changes are handled.
                    ApplyComponentsChanges(changesForPartsMap, ref changesApplied);
                    ApplyComponentVariantsChanges(changesForPartsMap);
                    ApplyCopperChanges(boardData, changesForPartsMap, changesApplied);

                    // The part name property is written only when it is missing or empty, so an
                    // existing name is never overwritten by the outline part's display name.
                    if (boardContext.Assembly != null && boardContext.BoardOutlinePart != null && string.IsNullOrEmpty(DocumentProperties.GetModelLongStringProperty(boardContext.Assembly, "MelnotroMCAD_PartName")))
                        DocumentProperties.SetModelLongStringProperty(boardContext.Assembly, "MelnotroMCAD_PartName", boardContext.BoardOutlinePart.DisplayName);
                }
                finally
                {
                    if (boardContext.Assembly != null)
                    {
                        // A null connection status gives a null id, which falls into the warning
                        // branch instead of writing an empty property.
                        var repositoryId = serverConnectionService.CheckConnectionStatus()?.GetRepositoryId();
                        if (!string.IsNullOrEmpty(repositoryId))
                            DocumentProperties.SetModelStringProperty(boardContext.Assembly, "MelnotroMCAD_RepositoryId", repositoryId);
                        else errorHandlingService.Logger.Warn("Failed to retrieve repositoryId connection property.");
                    }

                    if (decimalPlaces >= 0)
                        CreoApplication.ApiSetDefaultDecimalPlaces(decimalPlaces);

                    var currentLower = CreoApplication.ApiGetAccuracyLowerBound();
                    if (currentLower != oldLowerBound)
                    {
                        errorHandlingService.Logger.Warn(string.Format(LocalizedStrings.Accuracy_lower_bound_was_updated_from__0_to__1_, oldLowerBound, currentLower));
                    }

                    // Saving in finally keeps component data written even when a later step
                    // throws.
                    if (storage != null)
                        storage.Save();
                }
            }
        }

        /// <summary>
        /// Removed and modified board areas are located among existing rigid-region features by id
        /// or designator; added ones are located geometrically. boardAreasOnFlex stays null when no
        /// added areas are present.
        /// </summary>
        HashSet<string> GetRegionsAffectedByBoardAreas(List<DesignChangeItem> boardAreasChangeItems, out List<string> boardAreasOnFlex)
        {
            boardAreasOnFlex = null;
            var affectedRegions = GetRegionsByBoardAreaDesignatorAndId(boardAreasChangeItems.Where(c => c.ChangeType != DataChangeType.ADDED).ToList());

            var newBoardAreasChangeItems = boardAreasChangeItems.Where(c => c.ChangeType == DataChangeType.ADDED).ToList();
            if (newBoardAreasChangeItems.Any())
            {
                var newRegions = GetAffectedRegionsWithNewBoardAreas(newBoardAreasChangeItems, out boardAreasOnFlex);
                affectedRegions.UnionWith(newRegions);
            }

            return affectedRegions;
        }

        /// <summary>
        /// Modified items pass both filters, so both the regions that currently hold them and the
        /// regions their new geometry falls into are included; removed items use only lookup, added
        /// items only geometry.
        /// </summary>
        HashSet<string> GetRegionsAffectedByHolesAndCutouts(List<DesignChangeItem> holesAndCutoutsChangeItems)
        {
            var affectedRegions = GetRegionsByHoleCutoutDesignatorAndId(holesAndCutoutsChangeItems.Where(c => c.ChangeType != DataChangeType.ADDED).ToList());
            affectedRegions.UnionWith(GetAffectedRegionsWithNewHolesAndCutouts(holesAndCutoutsChangeItems.Where(c => c.ChangeType != DataChangeType.REMOVED).ToList()));
            return affectedRegions;
        }

        /// <summary>
        /// A feature with a unique id is matched only by id; designator is used only when the id is
        /// empty. For example, a feature with id "" and designator "H1" matches a change whose
        /// ObjectDesignator is "H1".
        /// </summary>
        internal static bool IsHoleFeatureFromChangeItems(BoardAssembly.HoleFeature holeFeature, List<DesignChangeItem> changes)
        {
            return changes.Any(c => !string.IsNullOrEmpty(holeFeature.UniqueId) ? holeFeature.UniqueId == c.UniqueID : holeFeature.Designator == c.ObjectDesignator);
        }

        internal static bool IsBoardAreaFromChangeItems(BoardArea boardArea, List<DesignChangeItem> changes)
        {
            return changes.Any(c => !string.IsNullOrEmpty(boardArea.UniqueID) ? boardArea.UniqueID == c.UniqueID : boardArea.Designator == c.ObjectDesignator);
        }

        /// <summary>
        /// Only rigid region parts are scanned, so areas present solely in flex regions yield no
        /// region name here. An empty change list returns an empty set without scanning any part.
        /// </summary>
        private HashSet<string> GetRegionsByBoardAreaDesignatorAndId(List<DesignChangeItem> changes)
        {
            var regionNames = new HashSet<string>();
            if (changes.Any())
            {
                foreach (var region in assemblyExplorer.RegionRigidParts)
                {
                    if (BoardAssemblyExporter.GetBoardAreas(region.Value).Select(k => k.Key).Any(h => IsBoardAreaFromChangeItems(h, changes)))
                    {
                        regionNames.Add(region.Key);
                    }
                }
            }

            return regionNames;
        }

        /// <summary>
        /// Change items of other object types are skipped. For each area found to lie only on flex,
        /// its designator is recorded, or its UniqueID when the designator is empty, or "" when
        /// that is null.
        /// </summary>
        HashSet<string> GetAffectedRegionsWithNewBoardAreas(List<DesignChangeItem> changes, out List<string> boardAreasOnFlex)
        {
            var regionNames = new HashSet<string>();
            boardAreasOnFlex = new List<string>();
            foreach (var c in changes.Where(c => c.ObjectType == DataChangeObjectType.BOARD_AREA))
            {
                var boardArea = c.BoardObject as BoardArea;
                var regions = GetAffectedRegionsForBoardArea(boardArea, out var isOnFlex);
                regionNames.UnionWith(regions);

                if (isOnFlex)
                {
                    boardAreasOnFlex.Add((string.IsNullOrEmpty(boardArea.Designator) ? boardArea.UniqueID : boardArea.Designator) ?? "");
                }
            }

            return regionNames;
        }

        /// <summary>
        /// Every region part's hole-type features are inspected, and a region is added once any of
        /// them matches a change item by id or designator.
        /// </summary>
        private HashSet<string> GetRegionsByHoleCutoutDesignatorAndId(List<DesignChangeItem> changes)
        {
            var regionNames = new HashSet<string>();
            if (changes.Any())
            {
                var parts = assemblyExplorer.GetRegionParts();
                foreach (var partPair in parts)
                {
                    var a = new AssemblyInspector(partPair.Value);
                    var holes = from f in a.GetFeatures()
                                where BoardAssembly.IsHoleType(f)
                                select new BoardAssembly.HoleFeature(f);


                    if (holes.Any(h => IsHoleFeatureFromChangeItems(h, changes)))
                    {
                        regionNames.Add(partPair.Key);
                    }
                }
            }

            return regionNames;
        }

        /// <summary>
        /// Only HOLE and CUTOUT items contribute; any other object type falls through the switch
        /// without effect.
        /// </summary>
        HashSet<string> GetAffectedRegionsWithNewHolesAndCutouts(List<DesignChangeItem> changes)
        {
            var regionNames = new HashSet<string>();
            foreach (var c in changes)
            {
                switch (c.ObjectType)
                {
                    case DataChangeObjectType.HOLE:
                        {
                            var boardHole = c.BoardObject as BoardHole;
                            var regions = GetAffectedRegionsForHole(boardHole);
                            regionNames.UnionWith(regions);
                        }
                        break;
                    case DataChangeObjectType.CUTOUT:
                        {
                            var boardCutout = c.BoardObject as BoardCutout;
                            var regions = GetAffectedRegionsForCutout(boardCutout);
                            regionNames.UnionWith(regions);
                        }
                        break;
                }
            }
            return regionNames;
        }

        /// <summary>
        /// A region counts as affected as soon as any bounding point of the hole lies inside its
        /// shape; unlike cutouts and areas, no edge intersection test is made.
        /// </summary>
        HashSet<string> GetAffectedRegionsForHole(BoardHole boardHole)
        {
            var regionNames = new HashSet<string>();
            var holeBoundingPoints = boardHole.HoleType == HoleType.Round ? HoleFactory.GetHoleBoundingPoints(boardHole).ToArray() : HoleFactory.GetHoleBoundingPoints(boardHole).ToArray();
            foreach (var regionPair in regions)
            {
                if (TopologyHelper.IsAnyPointInComplexShape(regionPair.Value, holeBoundingPoints))
                {
                    regionNames.Add(regionPair.Key.Name);
                }
            }

            return regionNames;
        }

        /// <summary>
        /// A complex shape is flattened into the outline points of its member shapes. The
        /// intersection test catches a cutout that crosses a region boundary without any outline
        /// point falling inside it.
        /// </summary>
        HashSet<string> GetAffectedRegionsForCutout(BoardCutout boardCutout)
        {
            var regionNames = new HashSet<string>();
            var boardCutoutOutlinePoints = boardCutout.Shape is ComplexShape shape
                                            ? boardGeometryService.GetShapeOutlinePoints(shape.Shapes)
                                            : boardGeometryService.GetShapeOutlinePoints(boardCutout.Shape);
            foreach (var regionPair in regions)
            {
                if (TopologyHelper.IsAnyPointInComplexShape(regionPair.Value, boardCutoutOutlinePoints) ||
                    TopologyHelper.HasIntersections(regionPair.Value, boardCutout.Shape))
                {
                    regionNames.Add(regionPair.Key.Name);
                }
            }

            return regionNames;
        }

        /// <summary>
        /// Rigid regions are tested first and are the only ones returned by name. Flex regions are
        /// checked only when no rigid region matched; a hit there just sets isOnFlex and stops at
        /// the first match. An area over rigid and flex parts therefore reports only its rigid
        /// regions and isOnFlex false.
        /// </summary>
        HashSet<string> GetAffectedRegionsForBoardArea(BoardArea boardArea, out bool isOnFlex)
        {
            var regionNames = new HashSet<string>();
            isOnFlex = false;

            var boardAreaOutlinePoints = boardArea.Shape is ComplexShape shape
                                        ? boardGeometryService.GetShapeOutlinePoints(shape.Shapes)
                                        : boardGeometryService.GetShapeOutlinePoints(boardArea.Shape);

            foreach (var regionPair in regions.Where(r => !r.Key.IsFlex))
            {
                if (TopologyHelper.IsAnyPointInComplexShape(regionPair.Value, boardAreaOutlinePoints) ||
                    TopologyHelper.HasIntersections(regionPair.Value, boardArea.Shape))
                {
                    regionNames.Add(regionPair.Key.Name);
                }
            }

            if (!regionNames.Any())
            {
                foreach (var regionPair in regions.Where(r => r.Key.IsFlex))
                {
                    if (TopologyHelper.IsAnyPointInComplexShape(regionPair.Value, boardAreaOutlinePoints) ||
                     TopologyHelper.HasIntersections(regionPair.Value, boardArea.Shape))
                    {
                        isOnFlex = true;
                        break;
                    }
                }
            }

            return regionNames;
        }

        /// <summary>
        /// Cut-via features are excluded first, then the first remaining feature of the given type
        /// is returned, or null when none exists.
        /// </summary>
        public static ProFeature GetBoardOutlineExtrude(ProPart boardOutlinePart)
        {
            var boardOutlineInsp = new AssemblyInspector(boardOutlinePart);
            return boardOutlineInsp.GetFeatures().Where(f => !f.IsCutViaFeature()).FirstOrDefault(f => f.FeatureType == 917);
        }

        /// <summary>
        /// Same search as the board outline extrude with a different feature type; null when the
        /// part has no such non-cut-via feature.
        /// </summary>
        public static ProFeature GetWallExtrude(ProPart part)
        {
            var pIns = new AssemblyInspector(part);
            return pIns.GetFeatures().Where(f => !f.IsCutViaFeature()).FirstOrDefault(f => f.FeatureType == 942);
        }
    }
}
