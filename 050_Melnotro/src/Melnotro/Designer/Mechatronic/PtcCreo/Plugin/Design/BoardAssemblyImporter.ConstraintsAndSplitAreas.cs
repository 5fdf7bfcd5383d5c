/*
 * Places each board region's part or subassembly in the Creo assembly relative to its parent
 * region, using a split-area feature cut into the parent part as the anchor. It also builds those
 * split areas from inflated sketches of neighbouring region contours. CreateConstraints resolves
 * each region and its parent through assemblyExplorer and finds the parent's split area. It clears
 * the old constraints, then CreateConstraintsBySplitArea sets four point-to-plane constraints and
 * one offset surface alignment. CreateRegionSplitAreas first clears earlier generated features,
 * then calls CreateRegionSplitArea per neighbour, which retries inflation with growing offsets.
 * The methods share boardContext, the regions shape map, assemblyExplorer and
 * errorHandlingService.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using static Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;

using CreoApp.CreoHost;

using NLog;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal partial class BoardAssemblyImporter : IDisposable
    {
        /// <summary>
        /// Each region is handled on its own: a missing part, parent or split area logs an error or
        /// is skipped, and the loop moves on to the next region.
        /// </summary>
        private void CreateConstraints(IEnumerable<RegionInfo> regionInfoList)
        {
            using (var logger = new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
            {
                foreach (var regionInfo in regionInfoList)
                {
                    var region = regionInfo.BoardRegion;
                    // Regions locked in 3D keep whatever placement they already have.
                    if (region.IsLocked3d) continue;

                    var parentRegionName = regionInfo.GetParentRegionName();
                    if (string.IsNullOrEmpty(parentRegionName)) continue;

                    // The parent region is looked up by name in the board's region collection.
                    var parentRegion = boardContext.BoardData.BoardRegions[parentRegionName];

                    // Besides the part, this returns the region's subassembly component, the
                    // part's own component and the region's assembly through out parameters.
                    var part = assemblyExplorer.FindRegionPart(boardContext, region, out var component, out var partComponent, out var assemblyForCurrentRegion);
                    if (part == null)
                    {
                        var partName = Naming.GetPartName(boardContext.Assembly.ModelName, region);
                        errorHandlingService.LogError($"Cannot find part '{partName}', cannot add placement for '{region.Name}'");
                        continue;
                    }
					
                    var parentPart = assemblyExplorer.FindRegionPart(boardContext, parentRegion, out var parentComponent, out var parentPartComponent, out var assemblyForParent);
                    if (parentPart == null)
                    {
                        var partName = Naming.GetPartName(boardContext.Assembly.ModelName, parentRegion);
                        errorHandlingService.LogError($"Cannot find part '{partName}', cannot add placement for '{assemblyForCurrentRegion.ModelName}'");
                        continue;
                    }

                    var splitArea = FindSplitAreaFeatureForConstraint(region, assemblyForCurrentRegion.ModelName, parentRegion, parentPart);
					
                    if (splitArea == null) continue;
                    // Flex regions constrain the part component directly, while rigid regions
                    // constrain their subassembly component. Old constraints are removed only once
                    // a split area was found, so a region without one keeps its previous
                    // placement.
                    RemoveConstraints(region.IsFlex ? partComponent : component);
                    CreateConstraintsBySplitArea(splitArea, regionInfo.SplitLineToParent, region, part, assemblyForCurrentRegion, component, partComponent, parentRegion, parentPart, assemblyForParent, parentComponent, parentPartComponent, this.regions);
               }
            }
        }

        /// <summary>
        /// Removes constraints by index from the last down to zero so removals don't shift the
        /// indices still to be visited; with three constraints it removes index 2, then 1, then 0.
        /// </summary>
        internal static void RemoveConstraints(ProAssemblyComponent component)
        {
            for (var i = component.GetConstraints(null).Count() - 1; i >= 0; --i)
                component.ConstraintRemove(i);
        }

        /// <summary>
        /// Returns true only when all five constraints were built and the ALIGN_OFF one could be
        /// re-offset. The constraints are still applied when only some were created, as long as at
        /// least one exists.
        /// </summary>
        private bool CreateConstraintsBySplitArea(ProFeature splitArea, 
                                                  SplitLine splitLine,
                                                  BoardRegion region, 
                                                  ProPart part, 
                                                  ProAssembly assembly, 
                                                  ProAssemblyComponent assemblyComponent,
                                                  ProAssemblyComponent partComponent,
                                                  BoardRegion parentRegion, 
                                                  ProPart parentPart, 
                                                  ProAssembly assemblyForParent,
                                                  ProAssemblyComponent assemblyComponentForParent,
                                                  ProAssemblyComponent parentPartComponent,
                                                  Dictionary<BoardRegion, ComplexShape> regionsAndContours)
        {
            var transform = new GeometryTransformService(parentPart);

            // parentModel serves only to name the parent in error messages.
            var parentModel = parentRegion.IsFlex ? parentPart : (ProModel)assemblyForParent;
            var currentModel = region.IsFlex ? part : (ProModel)assembly;

            // The path starts at the top board assembly. A flex parent's part sits directly under
            // it, while a rigid parent's part is nested in its region subassembly, so that path
            // holds two component ids.
            var parentRegionPath = parentRegion.IsFlex
                ? new ProAsmcomppath(boardContext.Assembly, new[] { parentPartComponent.ModelItemId })
                : new ProAsmcomppath(boardContext.Assembly, new[] { assemblyComponentForParent.ModelItemId, parentPartComponent.ModelItemId });
			
            ProModelitem vertex1 = null, vertex2 = null;
            Point3D vertex1OffsetInSplitArea = null, vertex2OffsetInSplitArea = null;

            // Fills the two vertices on the split-area geometry and each vertex's offset. If this
            // fails, the caller has already removed the component's constraints, so the region is
            // left without any.
            if (!FindSplitLineEndPointsOnGeometry(parentRegion, parentPart, region, part, splitLine, splitArea, parentRegionPath, ref vertex1, ref vertex1OffsetInSplitArea, ref vertex2, ref vertex2OffsetInSplitArea))
            {
                errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotfindPointsInSplitAreaToCreateConstraints012, splitArea.ModelItemName, parentPart.ModelName, currentModel.ModelName));
                return false;
            }

            // For a rigid region the path stops at the subassembly component because that
            // component is the one being constrained.
            var region1Path = region.IsFlex 
                ? new ProAsmcomppath(boardContext.Assembly, new[] { partComponent.ModelItemId }) 
                : new ProAsmcomppath(boardContext.Assembly, new[] { assemblyComponent.ModelItemId });

            var region1Component = region.IsFlex ? partComponent : assemblyComponent;
			
            // Flex parts carry the datums FRONT/TOP/RIGHT, while rigid region assemblies carry
            // ASM_FRONT/ASM_TOP/ASM_RIGHT.
            var region1Side1 = currentModel.GetModelItemByName(ProType.PRO_SURFACE, region.IsFlex ? "FRONT" : "ASM_FRONT");
            var region1Side2 = currentModel.GetModelItemByName(ProType.PRO_SURFACE, region.IsFlex ? "TOP" : "ASM_TOP");
            var region1Side3 = currentModel.GetModelItemByName(ProType.PRO_SURFACE, region.IsFlex ? "RIGHT" : "ASM_RIGHT");

            var constraints = new List<ProComponentConstraint>();
			
            // Puts vertex1 at distance X from the region's RIGHT plane. With assemblyIsComponent
            // true, the vertex becomes the assembly reference and the plane the component
            // reference.
            var constraint1 = CreatePointToPlaneConstraint(region1Side3, region1Path, vertex1, parentRegionPath, vertex1OffsetInSplitArea.X, true);
            if (constraint1 == null)
                errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateConstraintBetween0123, currentModel.ModelName, region1Side3.ModelItemName, splitArea.ModelItemName, parentModel.ModelName));
            else
                constraints.Add(constraint1);

            // Puts vertex1 at distance Y from the TOP plane. The next two calls repeat the RIGHT/X
            // and TOP/Y pair for vertex2, so each plane is tied to two separate points.
            var constraint2 = CreatePointToPlaneConstraint(region1Side2, region1Path, vertex1, parentRegionPath, vertex1OffsetInSplitArea.Y, true);
            if (constraint2 == null)
                errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateConstraintBetween0123, currentModel.ModelName, region1Side2.ModelItemName, splitArea.ModelItemName, parentModel.ModelName));
            else
                constraints.Add(constraint2);

            var constraint3 = CreatePointToPlaneConstraint(region1Side3, region1Path, vertex2, parentRegionPath, vertex2OffsetInSplitArea.X, true);
            if (constraint3 == null)
                errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateConstraintBetween0123, currentModel.ModelName, region1Side3.ModelItemName, splitArea.ModelItemName, parentModel.ModelName));
            else
                constraints.Add(constraint3);

            var constraint4 = CreatePointToPlaneConstraint(region1Side2, region1Path, vertex2, parentRegionPath, vertex2OffsetInSplitArea.Y, true);
            if (constraint4 == null)
                errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateConstraintBetween0123, currentModel.ModelName, region1Side2.ModelItemName, splitArea.ModelItemName, parentModel.ModelName));
            else
                constraints.Add(constraint4);

            var parentRegionSketch = regionsAndContours.First(x => x.Key.Name.Equals(parentRegion.Name)).Value;
            // The Z gap between the two regions' top layers, converted to Creo units. For example,
            // tops of 1600 and 0 give AdToCreo(1600).
            var layerOffset = transform.AdToCreo(region.RegionLayerZTop - parentRegion.RegionLayerZTop);
            // Only the first front surface is used. If there is none, no alignment is created and
            // only the point constraints can be applied.
            var splitAreaFrontSurface = GetFrontSurfacesFromSplitLineFeature(splitArea, transform).FirstOrDefault();
            if (splitAreaFrontSurface == null)
            {
                errorHandlingService.Logger.Error(string.Format(LocalizedStrings.MessageCannotFindFrontSurfaceInSplitAre01, splitArea.ModelItemName, parentModel.ModelName));
            }
				
            //surfaces parallel contraint - between split area front surface and currently placed part surface towards split area
            var constraintForSurfaces = splitAreaFrontSurface != null
                ? CreateSurfacesConstraint(splitAreaFrontSurface, parentRegionPath, region1Side1, region1Path, transform.AdToCreo(LargeOffsetValueForSurfacesConstraint))
                : null;
            if (constraintForSurfaces == null)
            {
                errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateConstraintForSplitAreaFromSurface012, currentModel.ModelName, splitArea.ModelItemName, parentModel.ModelName));
            }
            else
            {
                constraints.Add(constraintForSurfaces);
            }

            // The constraints are applied first with the large placeholder offset. The ALIGN_OFF
            // constraint is then read back from the component, its offset is replaced by
            // layerOffset, and the whole list is applied again.
            if (constraints.Any())
            {
                region1Component.SetConstraints(constraints, null);

	            var bothSidesAlign = region1Component.GetConstraints(null);
				
                var offsetConstraint = bothSidesAlign.FirstOrDefault(x => x.ConstraintType == ProComponentConstraint.Constraint.ALIGN_OFF);
                // When the alignment wasn't created, no ALIGN_OFF exists, so the point constraints
                // stay applied but the method reports failure.
                if (offsetConstraint == null) return false;
					
                offsetConstraint.Offset = layerOffset;
                region1Component.SetConstraints(bothSidesAlign, null);

                // Five means four point-to-plane constraints plus the surface alignment.
                return constraints.Count() == 5;
            }
            return false;
        }

        /// <summary>
        /// Logs an error and returns null when no split area is found.
        /// </summary>
        private ProFeature FindSplitAreaFeatureForConstraint(BoardRegion region, string regionAssemblyName, BoardRegion parentRegion, ProPart parentPart)
        {
            var splitAreaName = Naming.GetRegionSplitAreaName(region.Name);
            // A flex parent is searched for the split area named after this region. A rigid parent
            // uses its first valid split area, whatever its name.
            var splitArea = parentRegion.IsFlex ? parentPart.FindSplitAreaFeature(splitAreaName) : parentPart.FindFirstValidSplitAreaFeature();

			if (splitArea == null)
                errorHandlingService.LogError($"Cannot find any valid split area feature in part '{parentPart.ModelName}' to create constraints for '{regionAssemblyName}'");
			
            return splitArea;
        }

        /// <summary>
        /// Builds a PNT_ON_SRF_DIST constraint keeping the vertex at offset from the plane.
        /// assemblyIsComponent decides which selection is the assembly reference and which the
        /// component reference. Returns null if either selection handle is zero.
        /// </summary>
        private ProComponentConstraint CreatePointToPlaneConstraint(ProModelitem plane, ProAsmcomppath currentPath, ProModelitem vertex, ProAsmcomppath vertextPartPath, double offset, bool assemblyIsComponent)
        {
            using (var logger = new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
            {
                // The vertex is selected through the parent's path, so it resolves inside the
                // parent part within the top assembly.
                var vertextSelection = new ProSelection(vertex, vertextPartPath);
                if (vertextSelection.Handle == IntPtr.Zero)
                {
                    logger.Debug("Cannot create selection to vertex");
                    return null;
                }

                var planeSelection = new ProSelection(plane, currentPath);
                if (planeSelection.Handle == IntPtr.Zero)
                {
                    logger.Debug($"Cannot create selection to plane '{plane.ModelItemName}'");
                    return null;
                }

                var constraint = new ProComponentConstraint
                {
                    ConstraintType = ProComponentConstraint.Constraint.PNT_ON_SRF_DIST,
                    Offset = offset
                };

                if (assemblyIsComponent)
                {
                    constraint.SetAssemblyReference(vertextSelection, ProComponentConstraint.DatumSide.NONE);
                    constraint.SetComponentReference(planeSelection, ProComponentConstraint.DatumSide.NONE);
                }
                else
                {
                    constraint.SetAssemblyReference(planeSelection, ProComponentConstraint.DatumSide.NONE);
                    constraint.SetComponentReference(vertextSelection, ProComponentConstraint.DatumSide.NONE);
                }
                return constraint;
            }
        }
        /// <summary>
        /// Builds an ALIGN_OFF constraint between the split area's front surface, as the assembly
        /// reference, and the placed model's front datum, as the component reference. Both use the
        /// YELLOW side, and the method returns null if either selection handle is zero.
        /// </summary>
        private ProComponentConstraint CreateSurfacesConstraint(ProGeometryItem splitAreaFrontSurface, ProAsmcomppath spliAreaPartPath, ProModelitem currentFront, ProAsmcomppath currentPath, double surfacesOffset)
        {
            using (var logger = new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
            {
                var splitAreaSelection = new ProSelection(splitAreaFrontSurface, spliAreaPartPath);
                if (splitAreaSelection.Handle == IntPtr.Zero)
                {
                    logger.Debug("Cannot create selection to split area front surface");
                    return null;
                }

                var currentModelSelection = new ProSelection(currentFront, currentPath);
                if (currentModelSelection.Handle == IntPtr.Zero)
                {
                    logger.Debug("Cannot create selection to front plane");
                    return null;
                }

                var constraint = new ProComponentConstraint
                {
                    ConstraintType = ProComponentConstraint.Constraint.ALIGN_OFF,
                    Offset = surfacesOffset
                };

                constraint.SetComponentReference(currentModelSelection, ProComponentConstraint.DatumSide.YELLOW);
                constraint.SetAssemblyReference(splitAreaSelection, ProComponentConstraint.DatumSide.YELLOW);
                return constraint;
            }
        }

        /// <summary>
        /// Rebuilds the split areas in a region part for every neighbouring region except the
        /// parent, collecting errors and logging them at the end.
        /// </summary>
        private void CreateRegionSplitAreas(ProPart part, BoardRegion region, string parentRegionName)
        {
            var errors = new List<string>();
            var createdFeatures = new List<ProFeature>();

            var assemblyInspector = new AssemblyInspector(part);

            var toDelete = new List<ProFeature>();
            // All fill features with the inflated-sketch prefix and all part-split features with
            // the split-area prefix are gathered into one list before removal, so a rerun starts
            // without earlier generated features.
            var featToDelete = assemblyInspector.GetFeatures().Where(f => f.FeatureType == (int)ProType.PRO_FEAT_FILL && f.ModelItemName.StartsWith(Naming.InflatedSketchNamePrefix));
            toDelete.AddRange(featToDelete);

            var splitAreasToDelete = assemblyInspector.GetFeatures().Where(f => f.FeatureType == (int)ProType.PRO_FEAT_PART_SPLIT && f.ModelItemName.StartsWith(Naming.SplitAreaNamePrefix));
            toDelete.AddRange(splitAreasToDelete);

            ProFeature.RemoveAll(toDelete);

            // Neighbours come from board split lines, so a neighbour appears once per split line
            // it shares with this region.
            foreach (var childRegionName in GetNeighborRegions(region.Name).Where(x => x != parentRegionName))
            {
                // First throws if no shape in regions carries that neighbour's name.
                var childRegionShape = regions.First(x => x.Key.Name == childRegionName).Value;

                var createdFeature = CreateRegionSplitArea(part, region, childRegionName, childRegionShape, out var error, out var allRegionFeatures);
                // A correct split area has its appearance set to the region colour. The features
                // kept from earlier failed neighbours hold no part of this success, so clearing
                // them leaves it intact.
                if (createdFeature != null && createdFeature.IsFeatureCorrect())
                {
                    createdFeature.SetFeatureAppearance(region.Color);

                    // A flex region keeps each correct split area and goes on to the next
                    // neighbour.
                    if (region.IsFlex)
                    {
                        continue;
                    }

                    // A rigid region stops at its first correct split area. The leftovers from
                    // earlier failed neighbours are removed in reverse creation order and their
                    // errors dropped, so they are not logged.
                    createdFeatures.Reverse();
                    createdFeatures.ForEach(f => f.Remove());
                    createdFeatures.Clear();
                    errors.Clear();
                    break;
                }
                
                // Partial features of a failed neighbour are recorded so a later rigid success can
                // remove them. Otherwise they stay in the part.
                createdFeatures.AddRange(allRegionFeatures);

                if (!string.IsNullOrEmpty(error))
                {
                    errors.Add(error);
                }
            }
            if (errors.Any())
            {
                errors.ForEach(e => errorHandlingService.LogError(e));
            }
        }

        /// <summary>
        /// Makes up to five attempts with the offset base×1 through base×5 and returns on the first
        /// correct split area, with createdFeatures holding the sketch and the split area. On
        /// failure, error describes the problem and null is returned.
        /// </summary>
        private ProFeature CreateRegionSplitArea(ProPart part,
                                                 BoardRegion region,
                                                 string childRegionName,
                                                 ComplexShape childRegionShape,
                                                 out string error,
                                                 out List<ProFeature> createdFeatures)
        {
            using (new ScopesLogger(CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService, true))
            {
                error = null;
                createdFeatures = new List<ProFeature>();

                var inflatedSketchName = Naming.GetRegionInflateSketchName(childRegionName);
                var splitAreaName = Naming.GetRegionSplitAreaName(childRegionName);

                // Contours with arcs triple the base offset: a base of 10 gives attempts at 30,
                // 60, 90, 120 and 150.
                var inflateOffset = GetInflateOffset(part);
                if (childRegionShape.HasArc())
                {
                    // PCBMCAD-335 A region contour with arcs will be inflated only slightly and cannot be used to cut out the split area.
                    inflateOffset *= 3;
                }
                // This is the fixed attempt limit; the loop counter runs from 1 up to it.
                var numberInflateAttemptsLeft = 5;
                ProFeature splitArea = null;
                ProFeature inflatedSketch = null;
                for (var numberOfInflates = 1; numberOfInflates <= numberInflateAttemptsLeft; numberOfInflates++)
                {
                    inflatedSketch = CreateInflatedSketch(part, inflatedSketchName, childRegionShape, (inflateOffset * numberOfInflates));

                    var inflatedSketchError = string.Empty;
                    // A sketch is accepted only if the feature is correct and a curve can be read
                    // from it. That read may fill inflatedSketchError with detail.
                    if (inflatedSketch.IsFeatureCorrect() && RegionHelper.GetCurveForSketchFeature(inflatedSketch, out inflatedSketchError) != null)
                    {
                        createdFeatures.Add(inflatedSketch);
                    }
                    else
                    {
                        // Before the last attempt, a bad sketch is removed and a larger offset is
                        // tried. On the last attempt, an error is built with or without the detail
                        // and the loop ends.
                        if (numberOfInflates < numberInflateAttemptsLeft)
                        {
                            inflatedSketch?.Remove();
                            continue;
                        }

                        if (string.IsNullOrEmpty(inflatedSketchError))
                        {
                            error = string.Format(LocalizedStrings.ErrorMessageCannotCreateInflatedSketchInPart01, inflatedSketchName, part.DisplayName);
                        }
                        else
                        {
                            error = string.Format(LocalizedStrings.ErrorMessageCannotCreateInflatedSketchInPart012, inflatedSketchName, part.DisplayName, inflatedSketchError);
                        }
                        break;
                    }
    

                    // The split area is cut from the part using the inflated sketch and named
                    // after the neighbour.
                    splitArea = SplitAreaFactory.CreateSplitArea(part, inflatedSketch, splitAreaName);
                    if (splitArea.IsFeatureCorrect())
                    {
                        createdFeatures.Add(splitArea);
                        return splitArea;
                    }

                    // A failed split area and its sketch are removed before the next try. On the
                    // last attempt they are left in place for the planar fallback below.
                    if (numberOfInflates < numberInflateAttemptsLeft)
                    {
                        splitArea?.Remove();
                        createdFeatures.Remove(inflatedSketch);
                        inflatedSketch?.Remove();
                    }
                }

                // Fallback: if the region has a planar feature, it is updated using parameters
                // taken from itself, after which the split area's correctness is checked again.
                var hasPlanar = false;
                if (assemblyExplorer.GetRegionPlanars().TryGetValue(region.Name, out var planarFeature))
                {
                    var parameters = PlanarFactory.ExtractParameters(planarFeature);
                    PlanarFactory.UpdatePlanar(part, planarFeature, parameters);
                    hasPlanar = true;
                }

                if (hasPlanar && splitArea.IsFeatureCorrect())
                {
                    createdFeatures.Add(splitArea);
                    return splitArea;
                }

                // This message replaces any sketch error set inside the loop.
                error = string.Format(LocalizedStrings.ErrorMessageCannotCreateSplitAreaBySketch012, splitAreaName, inflatedSketchName, part.DisplayName);
                return null;
            }
        }

        /// <summary>
        /// Scans every board split line; when the region is on either side, the name on the other
        /// side is added, one entry per line.
        /// </summary>
        private List<string> GetNeighborRegions(string regionName)
        {
            var neighborRegions = new List<string>();
            foreach (var bsl in boardContext.BoardData.BoardSplitLines)
            {
                if (bsl.RightRegionName == regionName)
                    neighborRegions.Add(bsl.LeftRegionName);
                else if (bsl.LeftRegionName == regionName)
                    neighborRegions.Add(bsl.RightRegionName);
            }

            return neighborRegions;
        }

        /// <summary>
        /// Returns the inflate distance in board units, never below MinimalInflateOffset.
        /// </summary>
        internal static int GetInflateOffset(ProPart part)
        {
            var gts = new GeometryTransformService(part);
            // For relative accuracy the offset scales with part size: a diagonal of 100 Creo units
            // with accuracy 0.001 gives 0.1 Creo units, which is converted back to board units and
            // doubled. A part whose bounding box has zero width and height gets the minimum.
            if (part.AccuracyType == ProSolid.AccuracyValueType.RELATIVE)
            {
                var partBoundingBox = ProPartUtils.GetPartBoundingBox(part);
                var width = partBoundingBox.Size.X;
                var height = partBoundingBox.Size.Y;
                if (height == 0 && width == 0)
                    return MinimalInflateOffset;
                // Multiply the diagonal length by 2 because in some cases the diagonal length is
                // a small value and we can not observe the change of shape.
                var diagonalLength = Math.Sqrt(Math.Pow(gts.AdToCreo(width), 2) + Math.Pow(gts.AdToCreo(height), 2));
                var inflateOffset = gts.CreoToAd(diagonalLength * part.Accuracy);
                return Math.Max(MinimalInflateOffset, inflateOffset * 2);
            }
            else
            {
                // For absolute accuracy the accuracy value itself is converted to board units and
                // doubled.
                var inflateOffsett = gts.CreoToAd(part.Accuracy);
                return Math.Max(MinimalInflateOffset, inflateOffsett * 2);
            }
        }
		
		/// <param name="inflateOffset">Inflate distance</param>
		private ProFeature CreateInflatedSketch(ProPart part, string regionName, ComplexShape regionShape, int inflateOffset)
        {
            // Returns null when there is no shape or when simplifying and inflating yields no
            // sides. The caller treats either case as a failed attempt.
            if (regionShape == null) return null;
            var sides = ShapesFactory.SimplifyAndInflateShape(regionShape, inflateOffset);

            if (sides == null) return null;

            var transform = new GeometryTransformService(part);

            // Entities are placed relative to the board origin (0,0,0) and converted to the part's
            // units.
            var entities = ShapesFactory.MakeEntities(sides, new BoardPoint(0, 0, 0), transform, out var isSurfaceCurve);

            return SketchedCurveFactory.CreateSketchedCurve(part, entities, SketchedCurveFactory.DefaultProperties(regionName), false);
        }

        /// <summary>
        /// Searches every region part for a hole feature matching the given hole and refreshes its
        /// collaboration attributes and hole properties. Each part that has a match is updated, so
        /// one board hole can update several parts.
        /// </summary>
        private void ApplyHolePropertiesRF(string designator, string uniqueId)
        {
            foreach (var part in assemblyExplorer.GetRegionParts())
            {
                var assemblyInspector = new AssemblyInspector(part.Value);

                var holeFeatures = assemblyInspector.GetFeatures().Where(f => !f.IsCutViaFeature());
                if (!holeFeatures.Any()) continue;

                // Only hole-type features that aren't cut vias are considered. A feature with a
                // UniqueId matches on that, and one without falls back to the designator; the
                // first match wins.
                var holeFeature = holeFeatures.Where(f => BoardAssembly.IsHoleType(f)).Select(hf => new BoardAssembly.HoleFeature(hf)).FirstOrDefault(h => !string.IsNullOrEmpty(h.UniqueId) ? h.UniqueId == uniqueId : h.Designator == designator);
                if (holeFeature == null) continue;

                // Properties are applied only when the board object found for the designator and
                // id is a BoardHole.
                if (boardContext.BoardData.GetBoardObjectByDesignator(designator, uniqueId) is BoardHole boardHole)
                {
                    HoleFactory.MarkFeatureWithCollaborationAttributes(holeFeature.Feature, boardHole);
                    HoleFactory.UpdateHoleProperties(part.Value, holeFeature.Feature, boardHole);
                }
            }
        }
    }
}
