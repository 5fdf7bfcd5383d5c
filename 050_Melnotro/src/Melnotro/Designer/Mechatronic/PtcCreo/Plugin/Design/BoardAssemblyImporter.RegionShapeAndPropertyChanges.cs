/*
 * Applies board-design changes for regions, holes, cutouts, board areas and bending lines to the
 * Creo board assembly. The `Apply*` methods share three name sets that record regions whose
 * placement constraints, split areas or bending will be rebuilt later. Before a deletion, a region
 * is checked against the matching set; after the deletion it is added to that set, so each feature
 * is removed at most once per pass. Shape and add changes first rebuild region parts. They then
 * attach holes, cutouts and board areas, clear constraints on child regions and clear split areas,
 * bends and child constraints on parent regions.
 */
using CreoApp.CreoHost;
using CreoHost = CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using static Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal partial class BoardAssemblyImporter : IDisposable
    {
        /// <summary>
        /// Rebuilds the geometry of shape-changed regions and re-attaches their dependent features.
        /// It finally schedules constraints, split areas and bending for these regions and for any
        /// child or parent regions it disturbed. `needRebuildAll` is passed straight through to
        /// planar recreation.
        /// </summary>
        private void ApplyRegionsShapeChanges(List<BoardRegion> shapeChangedRegions, IEnumerable<BoardHole> holes, IEnumerable<BoardCutout> cutouts, IEnumerable<BoardArea> boardAreas, HashSet<string> regionsToAddSplitAreas, HashSet<string> regionsToAddConstraints, HashSet<string> regionsToAddBending, List<RegionInfo> regionInfoList, bool needRebuildAll)
        {
            using (new ScopesLogger(CreoHost.MechatronicAddin.ErrorHandlingService))
            {
                // Planars must be recreated first, because the assembly explorer and region map
                // built next read the new geometry from them.
                RecreatePlanarsForBoardRegionParts(boardContext, shapeChangedRegions, needRebuildAll);

                // Both shared fields are replaced here, so later methods in the same pass see the
                // recreated parts rather than the pre-change ones.
                assemblyExplorer = new BoardAssembly(boardContext);
                regions = RegionHelper.GetRegions(boardContext, assemblyExplorer, errorHandlingService, false);
                
                var shapeChangedRegionsNames = new HashSet<string>(shapeChangedRegions.Select(x => x.Name));
                // Regions are matched by name against the freshly read map. A changed region with
                // no part in the assembly is skipped silently.
                foreach (var region in regions.Where(r => shapeChangedRegionsNames.Contains(r.Key.Name)).ToDictionary(c => c.Key, c => c.Value))
                {
                    UpdateCutoutsOnRegionShapeChange(region.Key, region.Value, cutouts);
                    UpdateHolesOnRegionShapeChange(region.Key, region.Value, holes);
                    UpdateBoardAreasOnRegionShapeChange(region.Key, region.Value, boardAreas, regions);
                }

                // Child regions are positioned against this region, so their placement constraints
                // are removed and queued for re-adding.
                RemoveConstraintsForChildRegions(shapeChangedRegions, regionInfoList, regionsToAddConstraints);
                // A parent's split areas and bends depend on its children's shapes, so those are
                // removed for the parents of changed regions.
                RemoveSplitAreasAndBendsForParentRegions(shapeChangedRegions, regionInfoList, regionsToAddConstraints, regionsToAddSplitAreas, regionsToAddBending);

                // Marking the changed regions themselves last also stops any later call in this
                // pass from deleting their features a second time.
                regionsToAddConstraints.UnionWith(shapeChangedRegionsNames);
                regionsToAddSplitAreas.UnionWith(shapeChangedRegionsNames);
                regionsToAddBending.UnionWith(shapeChangedRegionsNames);
            }
        }

        /// <summary>
        /// Creates parts for newly added regions and attaches every passed board area, hole and
        /// cutout, limited to the new regions. It then invalidates neighbours the same way a shape
        /// change does.
        /// </summary>
        private void ApplyAddedRegionsChanges(List<BoardRegion> addedRegions, IEnumerable<BoardHole> holes, IEnumerable<BoardCutout> cutouts, IEnumerable<BoardArea> boardAreas, HashSet<string> regionsToAddSplitAreas, HashSet<string> regionsToAddConstraints, HashSet<string> regionsToAddBending, List<RegionInfo> regionInfoList)
        {
            using (new ScopesLogger(CreoHost.MechatronicAddin.ErrorHandlingService))
            {
                // The shared `regions` map is not re-read here, so `regionsToAdd` holds only added
                // regions that are already present in that map.
                CreateBoardRegionPartComponents(boardContext, addedRegions);

                var addeRegionsNames = new HashSet<string>(addedRegions.Select(x => x.Name));
                var regionsToAdd = regions.Where(r => addeRegionsNames.Contains(r.Key.Name)).ToDictionary(c => c.Key, c => c.Value);

                // Each item is offered only to the added regions, so features of existing regions
                // are not duplicated.
                boardAreas.ToList().ForEach(boardArea => AddBoardAreaInternal(boardArea, regionsToAdd));
                holes.ToList().ForEach(hole => AddHoleInternal(hole, regionsToAdd));
                cutouts.ToList().ForEach(cutout => AddCutoutInternal(cutout, regionsToAdd));

                RemoveConstraintsForChildRegions(addedRegions, regionInfoList, regionsToAddConstraints);
                RemoveSplitAreasAndBendsForParentRegions(addedRegions, regionInfoList, regionsToAddConstraints, regionsToAddSplitAreas, regionsToAddBending);

                regionsToAddConstraints.UnionWith(addeRegionsNames);
                regionsToAddSplitAreas.UnionWith(addeRegionsNames);
                regionsToAddBending.UnionWith(addeRegionsNames);
            }
        }

        /// <summary>
        /// Gathers the children of the given regions, deduplicated by name, and removes the
        /// placement constraints of those not already queued. It then queues them. With an empty
        /// input or all children already queued, nothing is removed.
        /// </summary>
        private void RemoveConstraintsForChildRegions(List<BoardRegion> regions, List<RegionInfo> regionInfoList, HashSet<string> regionsToAddConstraints)
        {
            var regionsToDeleteConstraints = new List<BoardRegion>();
            foreach (var region in regions)
            {
                var childRegions = GetChildRegions(region, regionInfoList);
                // The inner check dedupes by name, so a child shared by two input regions is
                // collected once.
                regionsToDeleteConstraints.AddRange(childRegions.Where(r => !regionsToDeleteConstraints.Any(x=>r.Name == x.Name)));
            }

            // Children already in the set either had constraints removed earlier or are being
            // rebuilt, so deleting again is skipped.
            var deleteConstraintsForRegions = regionsToDeleteConstraints.Where(r => !regionsToAddConstraints.Contains(r.Name)).ToList();
            if (deleteConstraintsForRegions.Any())
            {
                RemovePlacementConstraints(deleteConstraintsForRegions);
                regionsToAddConstraints.UnionWith(deleteConstraintsForRegions.Select(x => x.Name));
            }
        }

        /// <summary>
        /// Finds the distinct non-null parents of the given regions and clears their split areas
        /// and bends. It also clears placement constraints for all of the parents' children, which
        /// include the input regions' siblings.
        /// </summary>
        private void RemoveSplitAreasAndBendsForParentRegions(List<BoardRegion> regions, List<RegionInfo> regionInfoList, HashSet<string> regionsToAddConstraints, HashSet<string> regionsToAddSplitAreas, HashSet<string> regionsToAddBending)
        {
            var parentRegions = new List<BoardRegion>();
            foreach (var region in regions)
            {
                var parentRegion = GetParentRegion(region, regionInfoList);
                if (parentRegion != null && !parentRegions.Any(r => r.Name == parentRegion.Name))
                {
                    parentRegions.Add(parentRegion);
                }
            }

            RemoveSplitAreasAndBendsForRegions(parentRegions, regionsToAddSplitAreas, regionsToAddBending);
            // Sibling constraints are cleared after the parent's split areas and bends, using the
            // same constraints set, so already-queued children are not touched again.
            RemoveConstraintsForChildRegions(parentRegions, regionInfoList, regionsToAddConstraints);
        }

        /// <summary>
        /// Deletes bending and split areas only for regions not yet queued for them, then queues
        /// those regions.
        /// </summary>
        private void RemoveSplitAreasAndBendsForRegions(List<BoardRegion> regions, HashSet<string> regionsToAddSplitAreas, HashSet<string> regionsToAddBending)
        {
            // This query is lazy and filters against `regionsToAddBending`, which it is then added
            // into.
            var deleteBendsForRegionNames = regions.Where(x => !regionsToAddBending.Contains(x.Name)).Select(r => r.Name);
            if (deleteBendsForRegionNames.Any())
            {
                DeleteBending(deleteBendsForRegionNames);
                regionsToAddBending.UnionWith(deleteBendsForRegionNames);
            }

            var deleteSplitAreasRegions = regions.Where(x =>
                !regionsToAddSplitAreas.Contains(x.Name)).ToList();
            if (deleteSplitAreasRegions.Any())
            {
                RemoveSplitAreas(deleteSplitAreasRegions);
                regionsToAddSplitAreas.UnionWith(deleteSplitAreasRegions.Select(x => x.Name));
            }
        }

        /// <summary>
        /// Chooses which regions need a shape rebuild. For an `IsRF20Design` board, every change's
        /// new object is taken, and a change whose new object is not a `BoardRegion` yields null.
        /// Otherwise regions are chosen only when the board outline changed. In all other cases the
        /// result is empty.
        /// </summary>
        private List<BoardRegion> GetRegionsToChangeShape(IEnumerable<DesignChangeItem> regionsShapeChanges, bool hasBoardOutlineShapeChange)
        {
            var regionsToChangeShape = new List<BoardRegion>();
            if (boardContext.BoardData.IsRF20Design)
                regionsToChangeShape.AddRange(regionsShapeChanges.Select(c => c.NewObject as BoardRegion));
            else if (hasBoardOutlineShapeChange)
            {
                // The old shapes come from the stored board data and the new ones from the current
                // region map. The first item of each returned tuple is taken as the region to
                // rebuild.
                var oldRegions = GetRegionsAndShapes(boardContext.BoardData, errorHandlingService);
                var regionsList = regions.Keys.ToList();
                var regionsData =
                    ChangeDetectionHelper.CompareRegionsShapes(oldRegions.Keys.ToList(), regionsList, designShapeService);
                regionsToChangeShape.AddRange(regionsData.Select(x => x.Item1));
            }

            return regionsToChangeShape;
        }

        /// <summary>
        /// Handles changes that touch only region properties. Colour is reapplied in place, while a
        /// top/bottom change alters height and queues rebuilds.
        /// </summary>
        private void ApplyRegionsPropertiesChanges(List<DesignChangeItem> propertiesOnlyRegionChanges, HashSet<string> regionsToAddSplitAreas, HashSet<string> regionsToAddConstraints, HashSet<string> regionsToAddBending)
        {
            using (new ScopesLogger(CreoHost.MechatronicAddin.ErrorHandlingService))
            {
                foreach (var regionChange in propertiesOnlyRegionChanges)
                {
                    var regionNew = regionChange.NewObject as BoardRegion;
                    var regionOld = regionChange.OldObject as BoardRegion;

                    ChangeDetectionHelper.HasFlexRigidChange(regionNew, regionOld);
                    var hasTopBottomChange = ChangeDetectionHelper.HasTopBottomChange(regionNew, regionOld);

                    // The colour and top/bottom checks are independent, so a single change can
                    // trigger both updates.
                    if (ChangeDetectionHelper.HasColorChange(regionNew, regionOld))
                    {
                        ApplyRegionColor(regionNew);
                    }

                    if (hasTopBottomChange)
                    {
                        ApplyRegionTopBottom(regionNew, regionsToAddSplitAreas, regionsToAddConstraints, regionsToAddBending);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the region colour on the region's planar and on its detail-group, sketch and curve
        /// features. A missing part returns silently. A missing or incorrect planar is logged and
        /// stops before any colour is set.
        /// </summary>
        private void ApplyRegionColor(BoardRegion boardRegion)
        {
            var assemblyEx = new BoardAssembly(boardContext);

            if (!assemblyEx.GetRegionParts().TryGetValue(boardRegion.Name, out var part))
            {
                return;
            }

            var partColor = ColorUtils.GetColorFromRgb(boardRegion.Color);

            if (!assemblyEx.GetRegionPlanars().TryGetValue(boardRegion.Name, out var planar) ||
                !planar.IsPlanarCorrect())
            {
                errorHandlingService.LogError($"Cannot set color for board region '{boardRegion.Name}' planar in part {part.DisplayName}");
                return;
            }

            planar.SetFeatureAppearance(partColor);

            var assemblyExplorer = new AssemblyInspector(part);

            // Only these three feature types are recoloured; other features in the part keep their
            // appearance.
            var childFeatures = assemblyExplorer.GetFeatures();
            var childSketches = childFeatures.Where(f =>
                (f.FeatureType == (int)ProFeatureType.PRO_FEAT_DETAIL_GROUP ||
                f.FeatureType == (int)ProFeatureType.PRO_FEAT_SKETCH_ALT ||
                f.FeatureType == (int)ProFeatureType.PRO_FEAT_CURVE) );
            foreach (var child in childSketches)
            {
                child.SetFeatureAppearance(partColor);
            }
        }

        /// <summary>
        /// Moves a region's planar to its new height and stores its bottom layer value on the
        /// planar. The same part and planar checks as colour apply.
        /// </summary>
        private void ApplyRegionTopBottom(BoardRegion boardRegion, HashSet<string> regionsToAddSplitAreas,
            HashSet<string> regionsToAddConstraints, HashSet<string> regionsToAddBending)
        {
            var assemblyEx = new BoardAssembly(boardContext);

            if (!assemblyEx.GetRegionParts().TryGetValue(boardRegion.Name, out var part))
            {
                return;
            }

            if (!assemblyEx.GetRegionPlanars().TryGetValue(boardRegion.Name, out var planar) ||
                !planar.IsPlanarCorrect())
            {
                errorHandlingService.LogError($"Cannot set top/bottom for board region '{boardRegion.Name}' planar in part {part.DisplayName}");
                return;
            }

            // Children come from the current design, so their constraints are queued even if
            // absent from the region info list. This queueing happens before the height change and
            // is skipped if the part or planar lookup fails.
            var childRegions = GetChildRegionsByCurrentDesign(new List<BoardRegion> {boardRegion});
            regionsToAddConstraints.UnionWith(childRegions.Select(r => r.Name));
            regionsToAddConstraints.Add(boardRegion.Name);
            regionsToAddBending.Add(boardRegion.Name);
            regionsToAddSplitAreas.Add(boardRegion.Name);

            var transformService = new GeometryTransformService(part);
            // The design height is converted into Creo units for this part before it is applied.
            var height = transformService.AdToCreo(boardRegion.Height);

            PlanarFactory.SetPlanarHeight(part, planar, height);

            // The value is stored as a string property on the planar; the trailing argument is
            // passed through unchanged.
            DocumentProperties.SetStringProperty(planar, "RegionLayerZBottom", boardRegion.RegionLayerZBottom.ToString(), 80);
        }

        /// <summary>
        /// Deleted bending lines remove bending from the regions they affected, unless those
        /// regions are already queued. Added lines only queue their regions, so bending is built
        /// later rather than here.
        /// </summary>
        private void ApplyAddRemoveBendingChanges(List<DesignChangeItem> bendsLinesChanges, HashSet<string> regionsToAddBending)
        {
            using (new ScopesLogger(CreoHost.MechatronicAddin.ErrorHandlingService))
            {
                var regionsToDeleteBending = new HashSet<string>();
                //Delete bending
                foreach (var designChangeItem in bendsLinesChanges.Where(c => c.ChangeType == DataChangeType.Deleted))
                {
                    var bendingLine = designChangeItem.OldObject as BendingLine;
                    // A deleted change is expected to carry a `BendingLine` as its old object; its
                    // affected region names are collected.
                    regionsToDeleteBending.UnionWith(bendingLine.AffectedRegions.Where(x => !regionsToAddBending.Contains(x))); 
                }
                if (regionsToDeleteBending.Any())
                {
                    DeleteBending(regionsToDeleteBending);
                    regionsToAddBending.UnionWith(regionsToDeleteBending);
                }

                //Add bending for regions without available bending and with current bending change
                foreach (var designChangeItem in bendsLinesChanges.Where(c => c.ChangeType == DataChangeType.Added))
                {
                    var bendingLine = designChangeItem.NewObject as BendingLine;
                    // Added lines create nothing here. Their regions are queued so that bending is
                    // rebuilt with the line included.
                    regionsToAddBending.UnionWith(bendingLine.AffectedRegions.Where(x => !regionsToAddBending.Contains(x)));
                }
            }
        }

        /// <summary>
        /// Collects hole, cutout and board-area changes and finds the regions they touch. For those
        /// regions it clears child constraints and their own split areas and bends, then applies
        /// the changes and regenerates the assembly. If no touched region is in the current region
        /// map, nothing is processed.
        /// </summary>
        private void ApplyHolesCutoutsBoardAreasChanges(IList<DesignChangeItemsViewModel> changeItems, List<RegionInfo> regionInfoList, HashSet<string> regionsToAddSplitAreas, HashSet<string> regionsToAddConstraints, HashSet<string> regionsToAddBending, ref bool isDecalUpdateRequired)
        {
            using (new ScopesLogger(CreoHost.MechatronicAddin.ErrorHandlingService))
            {
                var changes = changeItems.SelectMany(c => c.Changes).ToList();
                var holesAndCutoutsChanges = changes.Where(x => x.ObjectType == DataChangeObjectType.Hole || x.ObjectType == DataChangeObjectType.Cutout).ToList();

                var boardAreaChanges = changes.Where(x => x.ObjectType == DataChangeObjectType.BoardArea).ToList();

                var affectedRegionNames = GetRegionsAffectedByHolesAndCutouts(holesAndCutoutsChanges);
                if (boardAreaChanges.Any())
                {
                    var affectedByBaRegNames = GetRegionsAffectedByBoardAreas(boardAreaChanges, out List<String> unsupportedBaRegions);
                    affectedRegionNames.UnionWith(affectedByBaRegNames);
                    
                    // Warnings for unsupported regions are logged only when no board-area change
                    // maps to a supported region.
                    if (!affectedByBaRegNames.Any())
                        unsupportedBaRegions?.ForEach(x => CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(
                            string.Format(LocalizedStrings.MessageCannotAddBoardAreaToFlexBoardRegion0, x)));
                }

                // Names are matched against the current region map, so names without an assembly
                // region are dropped.
                var affectedRegions = regions.Where(r => affectedRegionNames.Any(x => x == r.Key.Name)).Select(x => x.Key).ToList();
                if (affectedRegions.Any())
                {
                    RemoveConstraintsForChildRegions(affectedRegions, regionInfoList, regionsToAddConstraints);
                    RemoveSplitAreasAndBendsForRegions(affectedRegions, regionsToAddSplitAreas, regionsToAddBending);
                    // The feature changes are applied only after dependent constraints, splits and
                    // bends have been cleared. The regeneration that follows rebuilds the model
                    // with them.
                    ProcessHolesCutoutsBoardAreas(changeItems, ref isDecalUpdateRequired);
                    boardContext.Assembly.Regenerate();
                }
            }
        }
    }
}
