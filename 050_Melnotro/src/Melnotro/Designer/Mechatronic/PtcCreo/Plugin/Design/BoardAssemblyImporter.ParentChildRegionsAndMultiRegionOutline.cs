/*
 * Works out parent and child board regions, from the region info tree or from the point-on-surface
 * placement constraints between region parts, and applies multi-region board outline changes to
 * the Creo assembly. ApplyMultiRegionBoardOutlineChanges sorts the change items into flags,
 * rebuilds regions when they are invalidated, and applies bending and hole or cutout changes.
 * Those steps fill three sets of region names, which then drive split area, constraint and bending
 * creation before the assembly is regenerated. The instance fields assemblyExplorer and regions
 * are shared by all these methods and are recreated between steps so each step reads the assembly
 * as it is at that point.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using static Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal partial class BoardAssemblyImporter : IDisposable
    {
        /// <summary>
        /// Get valid changed child regions of parent regions
        /// </summary>
        /// <param name="region">Current Board Region @<see cref="BoardRegion"/></param>
        /// <param name="regionInfoList">Complete region info tree @<see cref="RegionInfo"/></param>
        /// <returns>List of board regions</returns>
        internal static List<BoardRegion> GetChildRegions(BoardRegion region, List<RegionInfo> regionInfoList)
        {
            List<BoardRegion> childRegionsList = new List<BoardRegion>();

            // Get the region info containing current region
            var regionInfo = regionInfoList.FirstOrDefault(x => x.BoardRegion.Name == region.Name);

            // Regions are matched by name only, so a region missing from the tree yields an empty
            // list rather than an error.
            if (regionInfo == null)
            {
                return childRegionsList;
            }

            // Get child region info whose parent is current region
            var childRegionInfoList = regionInfoList.Where(x => x.GetParentRegionName() == regionInfo.BoardRegion.Name);

            foreach (var childRegionInfo in childRegionInfoList)
            {
                // A child can appear more than once in the tree under the same name, so names
                // already collected are skipped and only the first occurrence is kept.
                if (!childRegionsList.Any(x => x.Name == childRegionInfo.BoardRegion.Name))
                {
                    childRegionsList.Add(childRegionInfo.BoardRegion);
                }
            }

            // The result is a copy of the list that was built.
            return childRegionsList.ToList();
        }

        private List<BoardRegion> GetParentRegionsByCurrentDesign(List<BoardRegion> changedRegions)
        {
            var parentRegionsList = new List<BoardRegion>();
            // Walks every region part except the one keyed "ALL"; each part's key is compared with
            // the region names in regions.
            foreach (var partInfo in assemblyExplorer.GetRegionParts().Where(x => x.Key != "ALL"))
            {
                var region = regions.Select(x => x.Key).FirstOrDefault(r => r.Name == partInfo.Key);

                if (region != null)
                {
                    // The parent name comes from placement constraints, so a part without a
                    // matching constraint contributes nothing.
                    var parentRegionName = GetParentRegionNameByPartPlacementConstraints(region);

                    // Each parent name is added at most once, however many children point to it.
                    if (!string.IsNullOrEmpty(parentRegionName) && !parentRegionsList.Any(r => r.Name == parentRegionName))
                    {
                        var parentRegion = regions.Select(x => x.Key).FirstOrDefault(r => r.Name == parentRegionName);
                        if (parentRegion != null)
                        {
                            parentRegionsList.Add(parentRegion);
                        }
                    }
                }
            }
            return parentRegionsList;
        }

        private List<BoardRegion> GetChildRegionsByCurrentDesign(List<BoardRegion> changedRegions)
        {
            var childRegionsList = new List<BoardRegion>();
            // Unlike the parent lookup above, the part keyed "ALL" is not filtered out here.
            foreach (var partInfo in assemblyExplorer.GetRegionParts())
            {
                var region = regions.Select(x => x.Key).FirstOrDefault(r => r.Name == partInfo.Key);

                if (region != null)
                {
                    var parentRegionName = GetParentRegionNameByPartPlacementConstraints(region);

                    // Child region exists where parent is changed
                    if (!string.IsNullOrEmpty(parentRegionName) && changedRegions.Any(r => r.Name == parentRegionName) && !childRegionsList.Any(r => r.Name == region.Name))
                    {
                        childRegionsList.Add(region);
                    }
                }
            }

            return childRegionsList;
        }

        /// <summary>
        /// Gets corresponding regions from the part placement constraints
        /// </summary>
        /// <param name="region">region</param>
        /// <returns>parent region name</returns>
        private string GetParentRegionNameByPartPlacementConstraints(BoardRegion region)
        {
            ProAssembly anaAssembly;
            // The out components are only used when the part is found; if it is missing, a warning
            // is logged and null is returned, so callers treat this the same as "no parent".
            if (assemblyExplorer.FindRegionPart(boardContext, region, out ProAssemblyComponent rigidComp, out ProAssemblyComponent flexComp, out anaAssembly) == null)
            {
                string tempName = Naming.GetPartName(boardContext.Assembly.ModelName, region);
                errorHandlingService.Logger.Warn($"Cannot find part '{tempName}' for region '{region.Name}'");
                return null;
            }
            var regionPartList = assemblyExplorer.GetRegionParts();

            // The flex component is searched for flex regions and the rigid one otherwise, and
            // only point-on-surface-distance constraints are considered.
            foreach (var constraint in (region.IsFlex ? flexComp : rigidComp).GetConstraints().Where(c => c.ConstraintType == ProComponentConstraint.Constraint.PNT_ON_SRF_DIST))
            {
                var res = constraint.GetAssemblyReference(out int cref);
                // A constraint whose reference, model item or owner is null is skipped through the
                // null-conditional chain.
                var refPart = res?.ModelItem?.Owner;

                if (refPart?.ModelType == ProModel.MdlType.PRO_PART)
                {
                    // if the other end is the part of this region, find it
                    string partName = refPart.ModelName;
                    // The referenced part is mapped back to a region by comparing model names
                    // against every region part.
                    var regionForPartPair = regionPartList.FirstOrDefault(r => r.Value.ModelName == partName);
                    // FirstOrDefault on a dictionary sequence returns a default pair with null key
                    // and value when nothing matches, so comparing with default detects "no region
                    // for this part"; the first matching constraint decides the parent.
                    if (!regionForPartPair.Equals(default(KeyValuePair<string, ProPart>)))
                    {
                        return regionForPartPair.Key;
                    }
                }
            }
            return null;
        }


        private bool ApplyMultiRegionBoardOutlineChanges(IList<DesignChangeItemsViewModel> changeItems, out bool isDecalUpdateRequired, out bool isRigidFlexRebuilt)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                isRigidFlexRebuilt = false;
                isDecalUpdateRequired = false;

                // Returns true only when ApplyRegionsChanges does, and false otherwise; the two
                // out flags tell the caller whether the rigid-flex model was rebuilt and whether
                // decals need updating.
                RaiseProgressStatusChanged($"Applying Changes for Multi Board Outline...");

                var changes = changeItems.SelectMany(c => c.Changes).ToList();
                // Edit changes are taken regardless of object type; the outline flags below read
                // their detail text.
                var regionChanges = changes.Where(x => x.ChangeType == DataChangeType.Edit).ToList();
                var regionItemChanges = changes.Where(c => c.ObjectType == DataChangeObjectType.BoardRegion).ToList();
                var bendingChanges = changes.Where(c => c.ObjectType == DataChangeObjectType.FlexBend).ToList();
                var boardOutlineItemChanges = changes.Where(c => c.ObjectType == DataChangeObjectType.BoardOutline).ToList();
                // These four flags test the Added, Removed, Changed and Metadata change types on
                // board region items.
                var boardRegionChanges = regionItemChanges.Any(c => c.ChangeType == DataChangeType.Added);
                var pcbChanges = regionItemChanges.Any(c => c.ChangeType == DataChangeType.Removed);
                var materialsChanges = regionItemChanges.Any(c => c.ChangeType == DataChangeType.Changed);
                var layerStackupChanges = regionItemChanges.Any(c => c.ChangeType == DataChangeType.Metadata);
                // Outline detail text is matched by substring, so any detail that contains one of
                // these phrases counts as a shape-affecting change.
                var boardOutlineChanges = regionChanges.Any(c => c.BoardOutlineChangeDetails.Contains("Shape") || c.BoardOutlineChangeDetails.Contains("Region shape") || c.BoardOutlineChangeDetails.Contains("Region added")
                                    || c.BoardOutlineChangeDetails.Contains("Region removed") || c.BoardOutlineChangeDetails.Contains("Splitline removed") || c.BoardOutlineChangeDetails.Contains("Splitline added"));
                var regionPropertiesBoardOutlineChanges = regionChanges.Any(c => c.BoardOutlineChangeDetails.Contains("Region properties"));

                var bendPropertiesChanges = bendingChanges.Any(x => x.ChangeType == DataChangeType.Metadata);
                var addRemoveBendingChanges = bendingChanges.Any(c => c.ChangeType == DataChangeType.Added || c.ChangeType == DataChangeType.Removed);
                var editAddRemoveBendingChanges = boardOutlineItemChanges.Any(c => c.ChangeType == DataChangeType.Added || c.ChangeType == DataChangeType.Removed);
                var regionHolesAdded = changes.Any(x => x.ObjectType == DataChangeObjectType.CutoutHole);
                var regionPlaneHolesAdded = changes.Any(x => x.ObjectType == DataChangeObjectType.CutoutHoleForPlane);
                var regionHolesCutoutsRetained = changes.Any(x => x.ObjectType == DataChangeObjectType.RetainedCutoutHoleForPlane);

                // Any one of these flags sends the method down the full region rebuild path.
                var invalidateRegions = boardRegionChanges || pcbChanges || layerStackupChanges || materialsChanges || boardOutlineChanges || regionPropertiesBoardOutlineChanges || editAddRemoveBendingChanges;

                // Sets collect region names from several steps without duplicates; they are
                // consumed only after all change steps have run.
                HashSet<string> regionsToAddSplitAreas = new HashSet<string>();
                HashSet<string> regionsToAddConstraints = new HashSet<string>();
                HashSet<string> regionsToAddBending = new HashSet<string>();

                // Explorer and regions are refreshed first so change application starts from the
                // assembly's current state.
                assemblyExplorer = new BoardAssembly(boardContext);
                regions = RegionHelper.GetRegions(boardContext, assemblyExplorer, errorHandlingService, false);

                if (invalidateRegions)
                {
                    // Both flags are set before the rebuild, so they stay true even on the early
                    // return below.
                    isRigidFlexRebuilt = true;
                    isDecalUpdateRequired = true;
                    if (ApplyRegionsChanges(regionItemChanges, boardOutlineChanges, regionsToAddSplitAreas, regionsToAddConstraints, regionsToAddBending))
                    {
                        // An early return skips regeneration and the progress increment at the
                        // end.
                        return true;
                    }

                    // After a rebuild, regions are reloaded from board data with their shapes
                    // instead of through RegionHelper.
                    assemblyExplorer = new BoardAssembly(boardContext);
                    regions = GetRegionsAndShapes(boardContext.BoardData, errorHandlingService);
                }

                if (addRemoveBendingChanges)
                {
                    ApplyAddRemoveBendingChanges(bendingChanges, regionsToAddBending);
                }

                // The flattened tree is built after region and bending changes so the later
                // lookups by name see the updated regions.
                var regionInfoList = GetFlattenRegionTree(boardContext.BoardData, regions, true);

                #region Objects Holes & Cutouts changes
                if (regionHolesAdded || regionPlaneHolesAdded || regionHolesCutoutsRetained)
                {
                    ApplyHolesCutoutsBoardAreasChanges(changeItems, regionInfoList, regionsToAddSplitAreas, regionsToAddConstraints, regionsToAddBending, ref isDecalUpdateRequired);
                }
                #endregion

                // Recreated again because the hole and cutout step may have changed the assembly.
                assemblyExplorer = new BoardAssembly(boardContext);
                if (regionsToAddSplitAreas.Any())
                {
                    // Only tree entries whose region name was collected are passed on; names with
                    // no entry in the tree are dropped.
                    var childRegionInfoList = regionInfoList.Where(r => regionsToAddSplitAreas.Contains(r.BoardRegion.Name)).ToList();
                    CreateRegionSplitAreas(childRegionInfoList);
                }

                if (regionsToAddConstraints.Any())
                {
                    var childRegionInfoList = regionInfoList.Where(r => regionsToAddConstraints.Contains(r.BoardRegion.Name)).ToList();
                    CreateConstraints(childRegionInfoList);
                }

                if (regionsToAddBending.Any())
                {
                    var childRegionInfoList = regionInfoList.Where(x => regionsToAddBending.Contains(x.BoardRegion.Name)).ToList();
                    CreateBendings(childRegionInfoList);
                }

                // Bend properties are updated after bendings are created, so new bends can also
                // receive their properties.
                if (bendPropertiesChanges)
                {
                    UpdateBendProperties(bendingChanges, regionsToAddBending);
                }

                // The assembly is regenerated once after all features are created, and the
                // explorer is recreated so later calls read the regenerated model.
                boardContext.Assembly.Regenerate();
                assemblyExplorer = new BoardAssembly(boardContext);
            }
            // Progress is incremented only on the normal path that returns false.
            RaiseProgressIncremented();
            return false;
        }
    }
}
