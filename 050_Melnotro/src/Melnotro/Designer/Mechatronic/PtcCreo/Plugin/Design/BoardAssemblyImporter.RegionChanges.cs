/*
 * Updates an already built rigid-flex board assembly in Creo after its regions change, either by
 * rebuilding the whole multi-region board or by reworking only the affected region parts.
 * ApplyRegionsChanges sorts the changes by kind and decides between the two paths. On the partial
 * path it widens the caller's three name sets (split areas, placement constraints, bending) to
 * cover related parent and child regions. It then deletes those features before removed,
 * shape-changed and added regions are processed, and regenerates the assembly last. The three
 * Update*OnRegionShapeChange helpers keep one region part's cutouts, holes and board areas in step
 * with a new region outline. RecreatePlanarsForBoardRegionParts redefines each region's sketched
 * curve. Both this path and ApplyRegionsChanges replace the shared assemblyExplorer after they
 * edit the model.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CreoApp.CreoHost;
    using CreoHost = CreoApp.CreoHost;
    using Melnotro.Designer.Mechatronic.Contracts;
    using Melnotro.Designer.Mechatronic.Contracts.Utilities;
    using static Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils;
    using PtcCreo.Plugin.Hosting;

    internal partial class BoardAssemblyImporter : IDisposable
    {
        /// <summary>
        /// Returns true when it chose a full rebuild of the multi-region board, and false after an
        /// in-place update. The three HashSet arguments are filled here and passed on, so on return
        /// they name the regions whose split areas, constraints and bending were torn down for
        /// rebuilding.
        /// </summary>
        private bool ApplyRegionsChanges(List<DesignChangeItem> regionsChanges,
            bool hasBoardOutlineShapeChange,
            HashSet<string> regionsToAddSplitAreas,
            HashSet<string> regionsToAddConstraints,
            HashSet<string> regionsToAddBending)
        {
            // Opens a logging scope for the method's work; the using block disposes it on every
            // return path.
            using (var logger = new ScopesLogger(CreoHost.MechatronicAddin.ErrorHandlingService, true))
            {
                var addedRegions = regionsChanges.Where(c => c.ChangeType == DataChangeType.Added).ToList();
                var removedRegions = regionsChanges.Where(c => c.ChangeType == DataChangeType.Removed).ToList();
                var renamedRegions = regionsChanges.Where(c => c.ChangeType == DataChangeType.Renamed).ToList();
                var modifiedRegions = regionsChanges.Where(c => c.ChangeType == DataChangeType.PropertiesUpdated).ToList();
                // A locked-3D change on any modified region forces a full rebuild, and the finer
                // analysis below is skipped.
                bool rebuildAllMultiRegionRigidFlex = modifiedRegions.Any(c => ChangeDetectionHelper.HasLocked3dChange((BoardRegion)c.NewObject, (BoardRegion)c.OldObject));

                if (!rebuildAllMultiRegionRigidFlex)
                {
                    // Collects the names of every region touched by a removal, an addition or a
                    // non-colour property change; the HashSet counts a name that appears in
                    // several change kinds only once.
                    var doubles = new HashSet<string>(removedRegions.Select(r => ((BoardRegion)r.OldObject).Name));
                    doubles.UnionWith(addedRegions.Select(r => ((BoardRegion)r.NewObject).Name));
                    doubles.UnionWith(modifiedRegions.Where(x => !ChangeDetectionHelper.HasOnlyColorPropertyChange((BoardRegion)x.NewObject, (BoardRegion)x.OldObject)).Select(r => ((BoardRegion)r.NewObject).Name));

                    // Compares the count of touched names with this.regions.Count: with 3 regions
                    // of which one is removed, one added and one recoloured, the count is 2 and
                    // the partial path runs; if the third change were not colour-only, the count
                    // would be 3 and everything is rebuilt.
                    rebuildAllMultiRegionRigidFlex = doubles.Count == this.regions.Count;
                }

                if (rebuildAllMultiRegionRigidFlex)
                {
                    this.RecreateAllMultiRegionBoard();

                    return true;
                }

                // Works out which regions need a new outline from the renamed regions and the
                // board-outline flag; later steps use this list to tell shape work apart from
                // property-only work.
                List<BoardRegion> shapeChangedRegions = this.GetRegionsToChangeShape(renamedRegions, hasBoardOutlineShapeChange);

                // Modified regions that are not already being reshaped need only their properties
                // reapplied, so the shape path does not handle them twice.
                List<DesignChangeItem> externalPropertiesChangedRegions = modifiedRegions.Where(x => !shapeChangedRegions.Any(r => r.Name == ((BoardRegion)x.NewObject).Name)).ToList();

                List<BoardRegion> addedOrRenamedRegions = new(addedRegions.Select(c => c.NewObject as BoardRegion));
                List<BoardRegion> removedRegions2 = new(removedRegions.Select(c => c.OldObject as BoardRegion));

                if (externalPropertiesChangedRegions.Any())
                {
                    this.ApplyRegionsPropertiesChanges(externalPropertiesChangedRegions, regionsToAddSplitAreas, regionsToAddConstraints, regionsToAddBending);
                }

                // Removing or reshaping a region affects the regions nested around it, so their
                // dependent features must be rebuilt too.
                if (removedRegions2.Any() || shapeChangedRegions.Any())
                {
                    List<BoardRegion> changedRegions = [.. removedRegions2];
                    changedRegions.AddRange(shapeChangedRegions);

                    List<BoardRegion> childRegions = GetChildRegionsByCurrentDesign(changedRegions);
                    // Children of changed regions get their placement constraints redone; children
                    // that are being removed are left out, since their assemblies go away.
                    regionsToAddConstraints.UnionWith(childRegions.Where(x => !removedRegions2.Any(c => c.Name == x.Name)).Select(r => r.Name));

                    regionsToAddConstraints.UnionWith(shapeChangedRegions.Select(r => r.Name));

                    // Parents of changed regions get their split areas and bending redone, again
                    // leaving out removed regions.
                    List<BoardRegion> parentRegions = GetParentRegionsByCurrentDesign(changedRegions);
                    var changedModelNames = parentRegions.Where(x => !removedRegions2.Any(c => c.Name == x.Name)).Select(r => r.Name).ToList();
                    regionsToAddSplitAreas.UnionWith(changedModelNames);
                    regionsToAddBending.UnionWith(changedModelNames);

                    // Children of those parents, the siblings of the changed regions, also get
                    // their constraints redone.
                    List<BoardRegion> nestedChildRegions = GetChildRegionsByCurrentDesign(parentRegions);
                    regionsToAddConstraints.UnionWith(nestedChildRegions.Where(x => !removedRegions2.Any(c => c.Name == x.Name)).Select(r => r.Name));
                }

                regionsToAddBending.UnionWith(addedOrRenamedRegions.Select(r => r.Name));
                regionsToAddBending.UnionWith(shapeChangedRegions.Select(r => r.Name));

                // Every region scheduled for new bending, except removed ones, first has its
                // existing bending deleted so it can be rebuilt without duplicates.
                List<string> bendingsToDelete = [.. regionsToAddBending.Where(r => !removedRegions2.Any(x => x.Name == r))];
                if (bendingsToDelete.Any())
                {
                    this.DeleteBending(bendingsToDelete);
                }

                // Only regions present in this.regions are picked, so a name in the set with no
                // matching entry there has no constraints removed.
                List<BoardRegion> constraintsToRemove = [.. this.regions.Select(r => r.Key).Where(x => regionsToAddConstraints.Contains(x.Name) && !removedRegions2.Any(c => x.Name == c.Name))];
                if (constraintsToRemove.Any())
                {
                    this.RemovePlacementConstraints(constraintsToRemove);
                }

                List<BoardRegion> splitsToRemove = [.. this.regions.Select(r => r.Key).Where(x => regionsToAddSplitAreas.Contains(x.Name) && !removedRegions2.Any(c => x.Name == c.Name))];
                if (splitsToRemove.Any())
                {
                    this.RemoveSplitAreas(splitsToRemove);
                }

                // These stay null unless regions are added or reshaped; the collectors read the
                // assembly explorer as it stands, so they run before it is replaced.
                IEnumerable<BoardHole> holes = null;
                IEnumerable<BoardCutout> cutouts = null;
                IEnumerable<BoardArea> boardAreas = null;
                if (addedOrRenamedRegions.Any() || shapeChangedRegions.Any())
                {
                    holes = BoardAssemblyExporter.CollectHolesForRF(this.boardContext, this.assemblyExplorer);
                    cutouts = BoardAssemblyExporter.CollectCutoutsForRF(this.boardContext, this.assemblyExplorer, this.boardGeometryService, this.designShapeService, false);
                    boardAreas = BoardAssemblyExporter.CollectBoardAreasRF(this.assemblyExplorer, this.designShapeService, false, false, true);
                }
                // A fresh explorer is built because the deletions above changed the model and
                // lookups made later must see its current state.
                this.assemblyExplorer = new BoardAssembly(this.boardContext);
                // The flattened region tree in parent-feature order is passed to both the reshape
                // and add steps.
                var regionsInParentFeatureOrder = GetFlattenRegionTree(this.boardContext.BoardData, this.regions, true);

                // Assemblies of removed regions are removed before reshaping and adding start.
                if (removedRegions2.Any())
                {
                    this.RemoveRigidFlexAssemblies(removedRegions2.Select(r => r.Name));
                }

                if (shapeChangedRegions.Any())
                {
                    this.ApplyRegionsShapeChanges(shapeChangedRegions, 
                        holes,
                        cutouts,
                        boardAreas,
                        regionsToAddSplitAreas, 
                        regionsToAddConstraints,
                        regionsToAddBending,
                        regionsInParentFeatureOrder,
                        rebuildAllMultiRegionRigidFlex);
                }

                if (addedOrRenamedRegions.Any())
                {
                    this.ApplyAddedRegionsChanges(
                        addedOrRenamedRegions,
                        holes,
                        cutouts,
                        boardAreas,
                        regionsToAddSplitAreas,
                        regionsToAddConstraints,
                        regionsToAddBending,
                        regionsInParentFeatureOrder);
                }

                // One regeneration at the end applies all feature edits made above.
                boardContext.Assembly.Regenerate();
                return false;
            }
        }

        /// <summary>
        /// For each given region, finds its part and redefines the region's sketched curve through
        /// RedefineRegionSketchedCurve, passing needRebuildAll through unchanged.
        /// </summary>
        private void RecreatePlanarsForBoardRegionParts(BoardContext boardContext, List<BoardRegion> boardRegions, bool needRebuildAll)
        {
            using (var logger = new ScopesLogger(CreoHost.MechatronicAddin.ErrorHandlingService, true))
            {
                var boardName = boardContext.Configuration.Project.Name;

                // Called before the parts are walked, with the board data and the error handling
                // service.
                GetRegionsAndShapes(boardContext.BoardData, errorHandlingService);

                BoardAssembly boardAssembly = new BoardAssembly(boardContext);

                foreach (BoardRegion region in boardRegions)
                {
                    ProPart part;
                    // A region without a part is logged and skipped, so the loop continues for the
                    // others.
                    if (!boardAssembly.GetRegionParts().TryGetValue(region.Name, out part))
                    {
                        logger.Debug($"cannot find part for region '{region.Name}'");
                        continue;
                    }
                    else
                    {
                        logger.Debug($"cannot find part for region '{region.Name}'");
                    }

                    AssemblyInspector assembly = new AssemblyInspector(part);
                    // Takes the first datum-surface sketch feature that has a non-empty "Region"
                    // property; a part without one is logged and skipped.
                    ProFeature sketchFeature =
                        assembly.GetFeatures().FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.ProFEATTYPE_DTM_SURF_SKETCH && DocumentProperties.GetStringProperty(f, "Region") != string.Empty);
                    if (sketchFeature == null)
                    {
                        errorHandlingService.LogError($"cannot find sketch for region '{region.Name}' in part '{part.ModelName}'", null, LogEntry.LogType.Debug, LogEntry.Status.Ok);
                        continue;
                    }

                    // The matching user-defined feature is looked up the same way, but it is not
                    // checked and may be null when passed on.
                    ProFeature sketchUserFeature =
                        assembly.GetFeatures().FirstOrDefault(f => f.FeatureType == (int)ProFeatureType.ProFEATTYPE_USER && DocumentProperties.GetStringProperty(f, "Region") != string.Empty);

                    RedefineRegionSketchedCurve(sketchUserFeature, boardContext, part, region, sketchFeature, needRebuildAll);
                }

                // The explorer is rebuilt after the redefinitions so later lookups see the updated
                // parts.
                this.assemblyExplorer = new BoardAssembly(boardContext);
            }
        }

        /// <summary>
        /// Adds cutouts that now lie on the region's new shape and removes those that no longer do;
        /// cutouts that keep their state are left as they are.
        /// </summary>
        private void UpdateCutoutsOnRegionShapeChange(BoardRegion region, Melnotro.Designer.Mechatronic.Contracts.ComplexShape regionShape, IEnumerable<BoardCutout> cutouts)
        {
            ProPart regionPart = this.assemblyExplorer.GetRegionPart(region.Name);
            if (regionPart == null)
            {
                // region part is not present in rigid-flex board
                // basically this shouldn't happen because shape changed regions are those that were present in previous design built
                return;
            }

            // A one-entry map of the region to its new shape, handed to AddCutoutInternal so the
            // new cutout is placed against this region only.
            Dictionary<BoardRegion, Melnotro.Designer.Mechatronic.Contracts.ComplexShape> regionsShapes =
                new Dictionary<BoardRegion, Melnotro.Designer.Mechatronic.Contracts.ComplexShape>
                {
                    { region, regionShape }
                };

            List<BoardAssembly.HoleFeature> existingCutouts = [.. BoardAssemblyExporter.GetCutouts(regionPart)];

            foreach (BoardCutout cutout in cutouts)
            {
                // An existing feature matches a cutout by designator or by unique ID, each used
                // only when it is non-empty; null means the cutout is not yet built in this part.
                ProFeature cutoutFeature = existingCutouts.FirstOrDefault(
                    k => (!string.IsNullOrEmpty(cutout.Designator) && k.Designator == cutout.Designator) ||
                    (!string.IsNullOrEmpty(cutout.UniqueID) && k.UniqueId == cutout.UniqueID)
                )?.Feature;

                if (TopologyHelper.IsShapeOnRegion(regionShape, cutout.Shape, this.boardGeometryService))
                {
                    // add the cutout
                    if (cutoutFeature == null)
                        this.AddCutoutInternal(cutout, regionsShapes);
                }
                else if (cutoutFeature != null)
                {
                    //delete the cutout
                    ProFeature cutoutSketcher = ExtrudeFactory.GetSketcherFeature(cutoutFeature);
                    // The sketcher is looked up from the feature, so it is fetched before the
                    // feature is removed, and then removed after it.
                    cutoutFeature.Remove();

                    if (cutoutSketcher != null)
                        cutoutSketcher.Remove();
                }
            }
        }

        /// <summary>
        /// Does for holes what the cutout routine does for cutouts, but decides placement from the
        /// hole's bounding points.
        /// </summary>
        private void UpdateHolesOnRegionShapeChange(BoardRegion region, Melnotro.Designer.Mechatronic.Contracts.ComplexShape regionShape, IEnumerable<BoardHole> holes)
        {
            ProPart regionPart = this.assemblyExplorer.GetRegionPart(region.Name);
            if (regionPart == null)
            {
                // region part is not present in rigid-flex board
                // basically this shouldn't happen because shape changed regions are those that were present in previous design built
                return;
            }

            Dictionary<BoardRegion, Melnotro.Designer.Mechatronic.Contracts.ComplexShape> regionsShapes =
                new Dictionary<BoardRegion, Melnotro.Designer.Mechatronic.Contracts.ComplexShape>
                {
                    { region, regionShape }
                };

            List<BoardAssembly.HoleFeature> existingHoles = [.. BoardAssemblyExporter.GetHoles(regionPart)];

            foreach (BoardHole hole in holes)
            {
                // Holes are matched to existing features by designator or unique ID, each used
                // only when non-empty.
                ProFeature holeFeature = existingHoles.FirstOrDefault(
                    k => (!string.IsNullOrEmpty(hole.Designator) && k.Designator == hole.Designator) ||
                    (!string.IsNullOrEmpty(hole.UniqueID) && k.UniqueId == hole.UniqueID)
                )?.Feature;

                // A hole counts as on the region if any one bounding point falls inside the shape,
                // so a hole that only partly overlaps the new outline is kept or added.
                var holeBoundingPoints = HoleFactory.GetHoleBoundingPoints(hole).ToArray();
                if (TopologyHelper.IsAnyPointInComplexShape(regionShape, holeBoundingPoints))
                {
                    // add the hole
                    if (holeFeature == null)
                        AddHoleInternal(hole, regionsShapes);
                }
                else if (holeFeature != null)
                {
                    //delete the hole
                    ProFeature holeSketcher = hole.HoleType == HoleType.RoundHole ? null : ExtrudeFactory.GetSketcherFeature(holeFeature);
                    // Round holes skip the sketcher lookup, so only their feature is removed;
                    // other hole types also lose their sketcher.
                    holeFeature.Remove();

                    if (holeSketcher != null)
                        holeSketcher.Remove();
                }
            }
        }

        /// <param name="regionsToValidateBoardAreaIsOnFlexOnly">Key may be Rigid region, value is either itself region or Flex transformation</param>
        private void UpdateBoardAreasOnRegionShapeChange(BoardRegion region, Melnotro.Designer.Mechatronic.Contracts.ComplexShape regionShape, IEnumerable<BoardArea> boardAreas,
            Dictionary<BoardRegion, ComplexShape> regionsToValidateBoardAreaIsOnFlexOnly = null)
        {
            // Does for board areas what the cutout routine does for cutouts; the optional map is
            // passed through to AddBoardAreaInternal unchanged.
            var regionPart = this.assemblyExplorer.GetRegionPart(region.Name);
            if (regionPart == null)
            {
                // region part is not present in rigid-flex board
                // basically this shouldn't happen because shape changed regions are those that were present in previous design built
                return;
            }

            var regionsShapes = new Dictionary<BoardRegion, Melnotro.Designer.Mechatronic.Contracts.ComplexShape>
                {
                    { region, regionShape }
                };

            // Existing board areas are read without geometry, since only their identity fields are
            // compared here.
            var existingBoardAreas = BoardAssemblyExporter.GetBoardAreas(regionPart, includeGeometry: false);

            foreach (var boardArea in boardAreas)
            {
                // Entries match by designator or unique ID on their key; a null feature means no
                // existing area matched.
                ProFeature boardAreaFeature = existingBoardAreas.FirstOrDefault(
                        k => (!string.IsNullOrEmpty(boardArea.Designator) && k.Key.Designator == boardArea.Designator) ||
                         (!string.IsNullOrEmpty(boardArea.UniqueID) && k.Key.UniqueID == boardArea.UniqueID)
                    ).Value;

                // The area is added when its shape lies on the region and no feature exists, and
                // removed when it no longer lies on the region but a feature exists.
                if (TopologyHelper.IsShapeOnRegion(regionShape, boardArea.Shape, this.boardGeometryService))
                {
                    // add the board area
                    if (boardAreaFeature == null)
                        this.AddBoardAreaInternal(boardArea, regionsShapes, regionsToValidateBoardAreaIsOnFlexOnly);
                }
                else if (boardAreaFeature != null)
                {
                    //delete the board area
                    ProFeature boardAreaSketcher = ExtrudeFactory.GetSketcherFeature(boardAreaFeature);
                    // The sketcher is looked up from the area feature, so it is fetched before the
                    // feature is removed and then removed if found.
                    boardAreaFeature.Remove();

                    if (boardAreaSketcher != null)
                        boardAreaSketcher.Remove();
                }
            }
        }
    }
}
