/*
 * Edits the Creo model of a rigid-flex board one region part at a time, and rebuilds the whole
 * multi-region board. Property updates and removals look up each hole, cutout or board area in
 * every region part from assemblyExplorer, matching by unique id or designator. Bend updates first
 * gather every bend feature of the flex parts as a BendingLine, then push each change's angle and
 * radius back into the matching features. Removing rigid-flex subassemblies rebuilds
 * assemblyExplorer and regions, which all later lookups use. The static helpers flatten the region
 * tree, fill in missing region shapes and find a region's parent by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Melnotro.Designer.Mechatronic.Contracts;
using static Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin;
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal partial class BoardAssemblyImporter : IDisposable
    {
        /// <summary>
        /// Looks through every region part for the first cutout-type feature that matches, then
        /// copies designator, original designator, associated component and unique id from the
        /// board's BoardCutout onto it. A region part with no match is skipped, so several region
        /// parts can each receive the properties.
        /// </summary>
        private void ApplyCutoutPropertiesRF(string designator, string uniqueId)
        {
            foreach (var proPart in this.assemblyExplorer.GetRegionParts())
            {
                var inspector = new AssemblyInspector(proPart.Value);
                // Cut-via features are left out before the cutout-type filter runs.
                var cutouts = from f in inspector.GetFeatures() where !f.IsCutViaFeature() select f;
                if (cutouts.Any())
                {
                    // A feature that carries a non-empty UniqueId is matched only by id, and
                    // designator is used only when it carries none. For example, a feature with id
                    // "A" does not match a request for id "B", even if the designators are equal.
                    var holeFeature = (from hf in cutouts where BoardAssembly.IsCutoutType(hf) select new BoardAssembly.HoleFeature(hf)).FirstOrDefault(h => !string.IsNullOrEmpty(h.UniqueId) ? (h.UniqueId == uniqueId) : (h.Designator == designator));
                    if (holeFeature != null)
                    {
                        BoardCutout cutout;
                        // The as-cast yields null when the board object is not a BoardCutout, so
                        // no properties are written in that case.
                        if ((cutout = (this.boardContext.BoardData.GetBoardObjectByDesignator(designator, uniqueId) as BoardCutout)) != null)
                        {
                            DocumentProperties.SetStringProperty(holeFeature.Feature, "MelnotroMCAD_Cutout", cutout.Designator);
                            DocumentProperties.SetStringProperty(holeFeature.Feature, "MelnotroMCAD_HoleOrig", cutout.OriginalDesignator);
                            DocumentProperties.SetStringProperty(holeFeature.Feature, "MelnotroMCAD_AssociatedComponent", cutout.AssociatedComponentDesignator);
                            DocumentProperties.SetStringProperty(holeFeature.Feature, "MelnotroMCAD_HoleUID", cutout.UniqueID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GetBoardAreas maps board-area objects to their features. In every region part, the first
        /// key whose designator matches has its feature updated from newObject.
        /// </summary>
        private void ApplyBoardAreaPropertiesRF(string designator, BoardArea newObject)
        {
            foreach (var components in this.assemblyExplorer.GetRegionParts())
            {
                var boardAreas = BoardAssemblyExporter.GetBoardAreas(components.Value);
                var area = (from k in boardAreas.Keys where k.Designator == designator select k).FirstOrDefault();
                if (area != null)
                {
                    boardAreas[area].SetProperties(newObject);
                }
            }
        }

        /// <summary>
        /// Removes the first matching hole-type feature, with its parent sketch feature, from each
        /// region part, then removes the record of it from assemblyExplorer.
        /// </summary>
        private void RemoveHoleCutoutRF(string designator, string uniqueId)
        {
            foreach (var region in this.assemblyExplorer.GetRegionParts())
            {
                var inspector = new AssemblyInspector(region.Value);
                var holes = from f in inspector.GetFeatures() where !f.IsCutViaFeature() select f;
                if (holes.Any())
                {
                    var holeFeature = (from hf in holes where BoardAssembly.IsHoleType(hf) select new BoardAssembly.HoleFeature(hf)).FirstOrDefault(h => !string.IsNullOrEmpty(h.UniqueId) ? (h.UniqueId == uniqueId) : (h.Designator == designator));
                    if (holeFeature != null)
                    {
                        // A feature with any pattern status above none is first split out of its
                        // pattern through SplitHolesPattern, and only then removed.
                        if (holeFeature.Feature.StatusPattern > ProFeature.PatternStatus.PRO_PATTERN_NONE)
                        {
                            this.SplitHolesPattern(region.Value, holeFeature.Feature);
                        }

                        // The parent sketch feature is looked up while the hole feature still
                        // exists, and it is removed after the hole feature.
                        var parentExtrude = ExtrudeFactory.GetSketcherFeature(holeFeature.Feature);
                        holeFeature.Feature.Remove();
                        if (parentExtrude != null)
                        {
                            parentExtrude.Remove();
                        }
                    }
                }
            }

            // Runs once after all region parts are done, whether or not any feature was found.
            this.assemblyExplorer.RemoveFeature(designator, uniqueId);
        }

        /// <summary>
        /// Unlike ApplyBoardAreaPropertiesRF, only the rigid region parts are searched here. The
        /// matching area feature and then its parent sketch feature are removed.
        /// </summary>
        private void RemoveBoardAreaRF(string designator)
        {
            foreach (var kvp in this.assemblyExplorer.RegionRigidParts)
            {
                var inspector = new AssemblyInspector(kvp.Value);
                var boardAreas = BoardAssemblyExporter.GetBoardAreas(kvp.Value);
                var area = (from k in boardAreas.Keys where k.Designator == designator select k).FirstOrDefault();
                if (area != null)
                {
                    var feature = boardAreas[area];
                    var parentExtrude = ExtrudeFactory.GetSketcherFeature(feature);
                    feature.Remove();
                    if (parentExtrude != null)
                    {
                        parentExtrude.Remove();
                    }
                }
            }
        }
        /// <summary>
        /// Works in two phases: it collects every bend of the flex region parts that are not
        /// skipped, then applies each BendingLine change to the collected bends that Matches pairs
        /// with it.
        /// </summary>
        private void UpdateBendProperties(IEnumerable<DesignChangeItem> changes, HashSet<string> skipRegions = null)
        {
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                var bendChanges = changes.Where(c => (c.ObjectType == DataChangeObjectType.BendingLine));
                // Returns before any part is scanned when no change concerns a bending line.
                if (!bendChanges.Any()) return;
                var allBends = new Dictionary<ProFeature, BendingLine>();
                var bendRegionsMap = new Dictionary<ProFeature, ProPart>();
                // A null skipRegions means every flex region is scanned. Entries whose part is
                // null are ignored.
                foreach (var kvp in assemblyExplorer.RegionFlexParts.Where(x => skipRegions == null || !skipRegions.Contains(x.Key)))
                {
                    if (kvp.Value != null)
                    {
                        var insp = new AssemblyInspector(kvp.Value);
                        var gts = new GeometryTransformService(kvp.Value);
                        foreach (var bendFeat in insp.GetFeatures().Where(IsBend))
                        {
                            var bendParameters = BendFactory.ExtractParameters(bendFeat);
                            // Only bends whose curve has line data are collected, so a bend along
                            // any other kind of curve can never be matched or updated.
                            var crc = bendParameters.Curve?.ToCurve();
                            if (crc != null)
                            {
                                if (crc.Data?.LineData != null)
                                {
                                    var l3 = crc.Data.LineData;
                                    var e1 = l3.End1;
                                    var e2 = l3.End2;
                                    // Endpoints are converted from Creo units with the owning
                                    // part's transform, and Z is fixed at 0.
                                    var p1 = new BoardPoint(gts.CreoToAd(e1.X), gts.CreoToAd(e1.Y), 0);
                                    var p2 = new BoardPoint(gts.CreoToAd(e2.X), gts.CreoToAd(e2.Y), 0);
                                    var bl = new BendingLine(p1, p2)
                                    {
                                        Angle = bendParameters.Angle,
                                        Radius = gts.CreoToAd(bendParameters.Radius),
                                        FoldIndex = BoardAssemblyExporter.GetFoldIndex(bendFeat),
                                        AffectedRegions = new List<string>() { kvp.Key },
                                    };
                                    // Keeping the owning part for each feature lets the update
                                    // phase convert the radius with that same part's transform.
                                    allBends[bendFeat] = bl;
                                    bendRegionsMap[bendFeat] = kvp.Value;
                                }
                            }
                        }
                    }
                }

                this.RaiseProgressStatusChanged("Updating bends");
                // Progress is sized by the number of bend changes. A change is counted only when
                // it has at least one region part and at least one matching bend.
                this.RaiseProgressStarted(bendChanges.Count());
                foreach (var bendChange in bendChanges)
                {
                    var newBendingLine = (bendChange.NewObject as BendingLine);
                    // Only affected regions that have a flex part are kept. If none remain, the
                    // change is skipped without updating anything.
                    var regionsToApply = new HashSet<string>(newBendingLine.AffectedRegions.Where(r => this.assemblyExplorer.RegionFlexParts[r] != null));
                    if (regionsToApply.Any())
                    {
                        // Several features can match one change, for example the same bend found
                        // in more than one flex region, and each of them is updated.
                        var targetedBend =
                            allBends
                            .Where(p => Matches(p.Value, bendChange))
                            .Select(p => p.Key)
                            .ToList();

                        if (!targetedBend.Any())
                        {
                            MechatronicAddin.ErrorHandlingService.LogError($"Cannot find bend to update its properties", null, LogEntry.LogType.Warning, LogEntry.Status.Fail);
                            // A change with no matching bend is logged as a warning and skipped
                            // without a progress increment.
                            continue;
                        }
                        // An exception stops the updates left for this change, but it is only
                        // logged, so the next change is still processed.
                        try
                        {
                            foreach (var t in targetedBend)
                            {
                                // The new radius is converted back to Creo units with the
                                // transform of the part that owns this feature.
                                var gts = new GeometryTransformService(bendRegionsMap[t]);
                                BendFactory.UpdateBend(t, newBendingLine.Angle, gts.AdToCreo(newBendingLine.Radius));
                            }
                        }
                        catch (Exception ex)
                        {
                            MechatronicAddin.ErrorHandlingService.LogError($"Cannot update bend properties: {ex.Message}", null, LogEntry.LogType.Error, LogEntry.Status.Fail);
                        }

                        this.RaiseProgressIncremented();
                    }
                }
            }
        }

        /// <summary>
        /// A null argument clears bending features in every flex region part, and otherwise only in
        /// the named regions. For type 949, only features whose name starts with "BEND_" in any
        /// letter case are removed.
        /// </summary>
        private void DeleteBending(IEnumerable<string> regionNamesToDeleteBending = null)
        {
            var flexRegions = regionNamesToDeleteBending == null
                ? assemblyExplorer.RegionFlexParts.Select(c => c.Value)
                : assemblyExplorer.RegionFlexParts.Where(x => regionNamesToDeleteBending.Contains(x.Key)).Select(c => c.Value);

            foreach (var fxPart in flexRegions)
            {
                if (fxPart != null)
                {
                    var insp = new AssemblyInspector(fxPart);
                    // Each query is materialized with ToList before RemoveAll, and the features
                    // are enumerated again for every type, so each pass sees the model as the
                    // previous removals left it.
                    ProFeature.RemoveAll(insp.GetFeatures().Where(f => f.FeatureType == 954).ToList());
                    ProFeature.RemoveAll(insp.GetFeatures().Where(f => f.FeatureType == 953).ToList());
                    ProFeature.RemoveAll(insp.GetFeatures().Where(f => f.FeatureType == 949 && f.ModelItemName.ToUpper().StartsWith("BEND_")).ToList());
                }
            }
        }

        /// <summary>
        /// Removes the assembly components of the board assembly whose RigidFlexAssembly property
        /// names a region, either every such region when the argument is null or only the listed
        /// ones.
        /// </summary>
        private void RemoveRigidFlexAssemblies(IEnumerable<string> regionNamesToDelete = null)
        {
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                var insp = new AssemblyInspector(this.boardContext.Assembly);
                foreach (var assemblyComponent in insp.GetFeatures().Where(f => f.FeatureType == 1000).Select(f => ProAssemblyComponent.FromFeature(f)))
                {
                    var region = DocumentProperties.GetStringProperty(assemblyComponent, "RigidFlexAssembly");
                    if (!string.IsNullOrEmpty(region) && (regionNamesToDelete == null || regionNamesToDelete.Contains(region)))
                    {
                        assemblyComponent.Remove();
                    }
                }

                // The explorer and the region list are rebuilt afterwards, so later methods do not
                // work on parts of components that were just removed.
                assemblyExplorer = new BoardAssembly(this.boardContext);
                this.regions = RegionHelper.GetRegions(this.boardContext, this.assemblyExplorer, this.errorHandlingService);
            }
        }

        /// <summary>
        /// Comparing the board data against emptyDesignData reports every hole and cutout as a
        /// change. Cutouts are added at once, while holes are queued through AddHole and then
        /// created against the current regions.
        /// </summary>
        private void CreateRigidFlexHolesAndCutouts()
        {
            var holesAndCutoutsChanges = designChangeDetectionService.DetectDesignChanges(this.boardContext.BoardData, this.emptyDesignData).SelectMany(c => c.Changes)
                .Where(c => c.ObjectType == DataChangeObjectType.Hole ||
                            c.ObjectType == DataChangeObjectType.Cutout);

            // The queue is cleared first only when there is something to add, so earlier queued
            // holes are dropped just in that case.
            if (holesAndCutoutsChanges.Any())
            {
                this.holesToAdd.Clear();
            }

            foreach (DesignChangeItem change in holesAndCutoutsChanges)
            {
                var boardObject = boardContext.BoardData.GetBoardObjectByDesignator(change.ObjectDesignator, change.UniqueID);
                // Board objects of any other type are ignored.
                switch (boardObject.ObjectType)
                {
                    case BoardObjectType.Hole:
                        this.AddHole((BoardHole)boardObject);
                        break;
                    case BoardObjectType.Cutout:
                        this.AddCutoutInternal((BoardCutout)boardObject);
                        break;
                }
            }

            foreach (var hole in this.holesToAdd)
            {
                this.AddHoleInternal(hole, this.regions);
            }

            // The queue is emptied afterwards so the same holes are not added again by a later
            // call.
            this.holesToAdd.Clear();
        }

        /// <summary>
        /// Builds the outline parts first, then holes and cutouts, and regenerates before the split
        /// areas, constraints and bendings are created. Those last three steps are skipped when no
        /// region info is returned.
        /// </summary>
        private void RecreateAllMultiRegionBoard()
        {
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                List<Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils.RegionInfo> regionInfoList;
                Dictionary<BoardRegion, Melnotro.Designer.Mechatronic.Contracts.ComplexShape> regionShapes;
                this.CreateMultiRegionBoardOutlinePartComponent(this.boardContext, out regionInfoList, out regionShapes);
                this.CreateRigidFlexHolesAndCutouts();
                this.boardContext.Assembly.Regenerate();
                if (regionInfoList != null)
                {
                    this.CreateRegionSplitAreas(regionInfoList);
                    this.CreateConstraints(regionInfoList);
                    this.CreateBendings(regionInfoList);
                }

                this.RaiseProgressIncremented();
                this.boardContext.Assembly.Regenerate();
            }
        }

        /// <summary>
        /// Reads the regions and split lines from the design data and passes them to the overload
        /// below.
        /// </summary>
        internal static List<RegionInfo> GetFlattenRegionTree(IDesignData boardDesignData, Dictionary<BoardRegion, ComplexShape> regionShapes, bool reverse = true)
        {
            return GetFlattenRegionTree(boardDesignData.BoardRegions.Values, boardDesignData.BoardSplitLines, regionShapes, reverse);
        }

        /// <summary>
        /// The order from MultiRegionUtils is reversed by default. For a returned list [A, B, C],
        /// the result is [C, B, A].
        /// </summary>
        internal static List<RegionInfo> GetFlattenRegionTree(IEnumerable<BoardRegion> boardRegions, IEnumerable<SplitLine> splitLines, Dictionary<BoardRegion, ComplexShape> regionShapes = null, bool reverse = true)
        {
            var flattenRegionTree = Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils.GetFlattenRegionTree(boardRegions, splitLines);
            if (reverse)
            {
                flattenRegionTree.Reverse();
            }

            if (regionShapes != null)
            {
                foreach (var r in flattenRegionTree)
                {
                    if (!r.BoardRegion.HasShape())
                    {
                        // The shape is set on the BoardRegion object itself, so the caller's
                        // regions change too. First throws if regionShapes has no key with the
                        // same name.
                        r.BoardRegion.Shape = regionShapes.First(kvp => (kvp.Key.Name == r.BoardRegion.Name)).Value;
                    }
                }
            }

            return flattenRegionTree;
        }

        /// <summary>
        /// Regions are matched by name. Returns null when the region is not in the list, has no
        /// parent name, or names a parent that is not in the list.
        /// </summary>
        internal static BoardRegion GetParentRegion(BoardRegion region, List<RegionInfo> regionInfoList)
        {
            var regionInfo = regionInfoList.FirstOrDefault(r => region.Name == r.BoardRegion.Name);
            if (regionInfo == null)
            {
                return null;
            }

            var parentName = regionInfo.GetParentRegionName();
            if (String.IsNullOrEmpty(parentName))
            {
                return null;
            }

            return regionInfoList.FirstOrDefault(r => (r.BoardRegion.Name == parentName))?.BoardRegion;
        }
    }
}
