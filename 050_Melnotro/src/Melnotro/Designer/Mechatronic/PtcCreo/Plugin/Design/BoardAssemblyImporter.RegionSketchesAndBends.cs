/*
 * Builds and maintains the Creo geometry for one board region inside its part: a sketched contour,
 * a planar feature of the region's thickness, and the bend features for flex regions.
 * CreateOrUpdateRegionSketchAndPlanar looks for features already tagged with a "Region" string
 * property; it updates them in place, or goes through a chain of CreateRegionSketchAndPlanar
 * overloads. That chain saves the part, retries with arc-radius dimensions, and does the actual
 * build. CreateBendings walks the flex regions, orients each bending line against a split line's
 * midpoint, and hands it to AddBending, which sketches the line and creates the bend in the
 * region's part. The methods share the boardContext, regions, assemblyExplorer and
 * errorHandlingService fields. All sizes pass through GeometryTransformService to convert between
 * board units and Creo units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;

using CreoApp.CreoHost;
using System.Drawing;
using static Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// Imports board attributes into Pro | ENGINEER assembly
    /// </summary>
    internal partial class BoardAssemblyImporter : IDisposable
    {
        /// <summary>
        /// Codes compared with ProFeature.FeatureType. The first two locate the planar and
        /// sketched-curve features when updating a region, and the third selects the features that
        /// SuppressBends suppresses.
        /// </summary>
        private const int SurfaceFeatureType = 949;
        private const int CurveFeatureType = 942;
        private const int BendSweepFeatureType = 953;

        /// <summary>
        /// Creates the planar feature and sketch for the surface
        /// </summary>
        private ProFeature CreateOrUpdateRegionSketchAndPlanar(BoardContext boardContext, ProPart part, BoardRegion region, Dictionary<BoardRegion, ComplexShape> regionsAndContours)
        {
            AssemblyInspector inspector = new AssemblyInspector(part);
            // A feature counts only if its "Region" property is non-empty, so untagged features of
            // the same type in the part are ignored.
            var planar = inspector.GetFeatures().FirstOrDefault(f => f.FeatureType == SurfaceFeatureType && DocumentProperties.GetStringProperty(f, "Region") != string.Empty);
            var sketchedCurve = inspector.GetFeatures().FirstOrDefault(f => f.FeatureType == CurveFeatureType && DocumentProperties.GetStringProperty(f, "Region") != string.Empty);
            // Nothing tagged yet means a fresh part, so the full creation path runs, including the
            // part save.
            if (planar == null && sketchedCurve == null)
                return CreateRegionSketchAndPlanar(boardContext, part, region, regionsAndContours);
            // With only one of the pair present, the part is cleaned and both features are
            // rebuilt, rather than updating half a region.
            if (planar == null || sketchedCurve == null)
            {
                errorHandlingService.Logger.Warn(String.Format("Planar or its sketch was not found in part '{0}', trying to recreate planar and sketch features", part.DisplayName));
                CleanPart(part, true);
                return CreateRegionSketchAndPlanar(boardContext, part, region, regionsAndContours);
            }
            // Update sketch curve
            RedefineRegionSketchedCurve(sketchedCurve, boardContext, part, region, planar, false);

            // Tags are rewritten on every update so later lookups keep finding these features.
            // IsLocked3d is set to "true" or cleared to empty, so unlocking a region clears it.
            DocumentProperties.SetStringProperty(planar, "Region", region.Name);
            DocumentProperties.SetStringProperty(sketchedCurve, "Region", region.Name);
            DocumentProperties.SetStringProperty(sketchedCurve, "IsLocked3d", region.IsLocked3d ? "true" : "");

            // #9985
            Color color = ColorUtils.GetColorFromRgb(region.Color, 255);
            // Both features get the region color with alpha forced to 255.
            planar.SetFeatureAppearance(color);
            sketchedCurve.SetFeatureAppearance(color);

            // Update thickness value
            GeometryTransformService transformService = new GeometryTransformService(part);
            // region.Height is in board units; AdToCreo converts it to the part's units before it
            // becomes the planar thickness.
            var planarHeight = transformService.AdToCreo(region.Height);
            PlanarFactory.SetPlanarHeight(part, sketchedCurve, planarHeight);

            // Stored as text using the value's default ToString, so readers must parse it back in
            // the same format.
            DocumentProperties.SetStringProperty(sketchedCurve, "RegionLayerZBottom", region.RegionLayerZBottom.ToString());

            // The update path returns the sketched-curve feature, while the creation path returns
            // the planar feature.
            return sketchedCurve;
        }

        /// <summary>
        /// Collects the endpoints of every split line that borders the region, so the contour keeps
        /// vertices exactly where neighbouring regions join. A null result passes straight to
        /// ShapesFactory.MakeEntities as its fixed points.
        /// </summary>
        internal static List<BoardPoint> GetFixedPointsForRegion(IDesignData board, BoardRegion region)
        {
            // For RF20Design return null,
            // because board split lines have atribute Layers,
            // but region boards also have atributs LayerMode, LayerFrom, LayerTo - this attributes will be used for splitting
            // by rigit flex algorithm because it's from old version and doesn't support new attribute,
            // so it will create two points instead of one, and it spoils shape (points have coordinates X=0, Y=55)
            if (board.IsRF20Design)
                return null;

            // A split line matches when the region is on either side, so each line shared with a
            // neighbour is picked up once for this region.
            var splitLinesFromRegion = board.BoardSplitLines.Where(s =>
                    s.LeftRegionName == region.Name
                    || s.RightRegionName == region.Name
            );
            var fixedPoints = new List<BoardPoint>();
            // All start points come first, then all end points. With split lines L1 and L2 the
            // list is [L1.Start, L2.Start, L1.End, L2.End]. A point shared by two lines appears
            // twice.
            splitLinesFromRegion.ToList().ForEach(l => fixedPoints.Add(l.StartPoint));
            splitLinesFromRegion.ToList().ForEach(l => fixedPoints.Add(l.EndPoint));
            return fixedPoints;
        }

        /// <summary>
        /// Rewrites the region's sketch so it matches region.Shape. First the contour currently in
        /// the sketch is read back and converted into a ComplexShape in board units, so the old and
        /// new outlines can be compared. Either the whole sketch is regenerated, or, when
        /// needRebuildAll is false, sketchSmartModificationService tries to apply only the
        /// differences through a SketchChangesApplicator.
        /// </summary>
        private void RedefineRegionSketchedCurve(ProFeature extrude, BoardContext boardContext, ProPart part, BoardRegion region, ProFeature regionSketchFeature, bool needRebuildAll)
        {
            GeometryTransformService transformService = new GeometryTransformService(part);

            List<BoardPoint> fixedPoints = GetFixedPointsForRegion(boardContext.BoardData, region);

            Curve currentCurve = CurveFactory.GetBoardContourCurve(
                new SectionData(SketchedCurveFactory.GetSection(regionSketchFeature)),
                new SectionGeometry(regionSketchFeature),
                transformService.GeometryEpsilon);
            // If no contour curve can be read from the sketch, the current shape stays null.
            var currentComplexShape = currentCurve != null
                ? ShapesFactory.MakeComplexShape(currentCurve, null, new BoardPoint(0, 0), transformService)
                : null;

            ProFeature curveFeature = regionSketchFeature;

            // A full rebuild turns region.Shape into curve entities with the split-line points
            // fixed, refreshes part accuracy, then replaces all sketch entities.
            if (needRebuildAll)
            {
                var entities = ShapesFactory.MakeEntities(region.Shape, new BoardPoint(0, 0), transformService,
                    out bool isContourRepaired, fixedPoints);
                // isContourRepaired is reported by MakeEntities when it had to correct segments;
                // only a warning is logged and the corrected entities are still used.
                if (isContourRepaired)
                    errorHandlingService.LogWarning(
                        string.Format(LocalizedStrings.MessageSegmentsForRegionSketchWereCorrected0,
                            regionSketchFeature.ModelItemName, part.DisplayName));
                // Accuracy is updated from the new entities before the sketch is redefined, so
                // Creo can accept small segments in the new contour.
                UpdatePartAccuracy(boardContext, part, entities, region.Shape, false);
                SketchedCurveFactory.RedefineSketchedCurve(part, regionSketchFeature, entities, false);
            }
            else
            {
                // try to make a modification of curve by deleting or inplanset of curves
                if (!sketchSmartModificationService.ModifySketch(curveFeature, currentComplexShape, region.Shape,
                        new SketchChangesApplicator(extrude, curveFeature, transformService,
                            errorHandlingService, creoHostingService)))
                {
                    // Could not modify - deleting all curves 
                    var entities = ShapesFactory.MakeEntities(region.Shape, new BoardPoint(0, 0), transformService,
                        out bool isContourRepaired, fixedPoints);
                    // This fallback repeats the full-rebuild steps when ModifySketch returns
                    // false.
                    if (isContourRepaired)
                        errorHandlingService.LogWarning(
                            string.Format(LocalizedStrings.MessageSegmentsForRegionSketchWereCorrected0,
                                regionSketchFeature.ModelItemName, part.DisplayName));
                    UpdatePartAccuracy(boardContext, part, entities, region.Shape, false);
                    SketchedCurveFactory.RedefineSketchedCurve(part, regionSketchFeature, entities, false);
                }
            }
        }

        /// <summary>
        /// Runs the creation chain, then finishes the new planar with its layer bottom, color and
        /// lock flag. It refreshes accuracy from the entities that were built and saves the part.
        /// The planar is saved and returned even if both creation attempts failed.
        /// </summary>
        private ProFeature CreateRegionSketchAndPlanar(BoardContext boardContext, ProPart part, BoardRegion region, Dictionary<BoardRegion, ComplexShape> regionsAndContours)
        {
            ProFeature result = CreateRegionSketchAndPlanar(boardContext, part, region, regionsAndContours, out var entities);

            // Set LayerZBottom of BoardRegion to PlanarFeatire
            DocumentProperties.SetStringProperty(result, "RegionLayerZBottom", region.RegionLayerZBottom.ToString());

            // Unlike the update path, the raw region.Color is passed without conversion through
            // ColorUtils.
            result.SetFeatureAppearance(region.Color);

            // #9985 Selectable should be unchecked, for locked regions
            if (region.IsLocked3d)
                DocumentProperties.SetStringProperty(result, "IsLocked3d", "true");
            // Update assemlby accuracy basing on thickness of each layer
            Dictionary<BoardRegion, ComplexShape> regionsAndShapesMonitored = regionsAndContours
                    .Where(x => (x.Key.Name.Equals(region.Name)))
                    .ToDictionary(pair => pair.Key, pair => pair.Value);

            ComplexShape complexShapeMonitored = regionsAndShapesMonitored.First().Value;
            UpdatePartAccuracy(boardContext, part, entities, complexShapeMonitored, true);

            part.Save();
            return result;
        }

        /// <summary>
        /// Create planar and sketch for board region (and repair contour if there are errors from Creo)
        /// </summary>
        private ProFeature CreateRegionSketchAndPlanar(BoardContext boardContext, ProPart part, BoardRegion region, Dictionary<BoardRegion, ComplexShape> regionsAndContours, out List<CurveSegment> curve)
        {
            // First attempt builds the sketch without arc-radius dimensions. IsPlanarCorrect
            // decides whether Creo produced a usable planar.
            ProFeature planarFeature = CreateRegionSketchAndPlanar(boardContext, part, region, regionsAndContours, out ProFeature sketcherFeature, out curve, out var isContourRepaired);
            if (planarFeature.IsPlanarCorrect())
            {
                // Planar is correct
                if (isContourRepaired)
                    errorHandlingService.LogWarning(
                        string.Format(LocalizedStrings.MessageSegmentsForRegionSketchWereCorrected0,
                            sketcherFeature.ModelItemName, part.DisplayName));
                return planarFeature;
            }
            string message;
            // A null curve means the sketch itself is bad, and message holds the reason; otherwise
            // the sketch is fine and only the planar failed. Each case gets its own warning.
            if (RegionHelper.GetCurveForSketchFeature(sketcherFeature, out message) == null)
            {
                errorHandlingService.Logger.Warn("Cannot create sketch '" + sketcherFeature.ModelItemName + "' for board region '" + region.Name + "' in part '" + part.DisplayName + "': " + message);
            }
            else
            {
                errorHandlingService.Logger.Warn("Cannot create planar for board region '" + region.Name + "' by sketch '" + sketcherFeature.ModelItemName + "' in part '" + part.DisplayName + "'");
            }
            errorHandlingService.Logger.Debug("Trying to create sketch for board region '" + region.Name + "' in part '" + part.DisplayName + "' using dimensions for arc radius");

            // Try to add dimensions for ARC radius and re-create planar. 
            ProFeature.RemoveAll(new List<ProFeature> { planarFeature, sketcherFeature });
            // Both failed features are removed before the rebuild, so the retry does not stack a
            // second sketch and planar onto the part. The trailing true adds dimensions for arc
            // radii.
            planarFeature = CreateRegionSketchAndPlanar(boardContext, part, region, regionsAndContours, out sketcherFeature, out curve, out isContourRepaired, true);

            if (planarFeature.IsPlanarCorrect())
            {
                if (isContourRepaired)
                    errorHandlingService.LogWarning(
                        string.Format(LocalizedStrings.MessageSegmentsForRegionSketchWereCorrected0,
                            sketcherFeature.ModelItemName, part.DisplayName));
                // Success on the retry is still logged as a warning, so it shows which regions
                // needed arc dimensions.
                errorHandlingService.Logger.Warn("Sketch '" + sketcherFeature.ModelItemName + "' for board region '" + region.Name + "' in part '" + part.DisplayName + "' was created using dimensions for arc radius");
                return planarFeature;
            }
            // After the second failure, the sketch problem (if any) and the planar failure are
            // both reported as errors.
            if (RegionHelper.GetCurveForSketchFeature(sketcherFeature, out message) == null)
            {
                errorHandlingService.LogError(message, null);
            }
            errorHandlingService.LogError(string.Format(LocalizedStrings.MessageFailedToCreatePlanarForRegion0, region.Name), null);

            // The incorrect planar is still returned, so callers always receive a feature and must
            // not treat a non-null result as success.
            return planarFeature;
        }

        /// <summary>
        /// Builds one sketch/planar pair. The region's contour is converted into curve entities
        /// with split-line endpoints fixed, accuracy is updated, and a sketched curve named from
        /// the region is created. A planar is then made whose SketcherId points at that sketch and
        /// whose thickness is the converted region height. Both features are tagged with the region
        /// name so later updates can find them.
        /// </summary>
        private ProFeature CreateRegionSketchAndPlanar(BoardContext boardContext, ProPart part, BoardRegion region, Dictionary<BoardRegion, ComplexShape> regionsAndContours, out ProFeature sketchedCurve, out List<CurveSegment> curve, out bool isContourRepaired, bool addArkRadiusDimensions = false)
        {
            GeometryTransformService transformService = new GeometryTransformService(part);
            // The out parameter is given a value up front; MakeEntities overwrites it below.
            isContourRepaired = false;

            Dictionary<BoardRegion, ComplexShape> regionsAndShapesMonitored = regionsAndContours
                .Where(x => (x.Key.Name.Equals(region.Name)))
                .ToDictionary(pair => pair.Key, pair => pair.Value);

            ComplexShape complexShapeMonitored = regionsAndShapesMonitored.First().Value;

            List<BoardPoint> fixedPoints = GetFixedPointsForRegion(boardContext.BoardData, region);

            curve = ShapesFactory.MakeEntities(complexShapeMonitored, new BoardPoint(0, 0), transformService, out isContourRepaired, fixedPoints);
            // Called without the final flag first so the new entities are accounted for before
            // Creo builds the sketch; a second call with true follows the planar creation.
            UpdatePartAccuracy(boardContext, part, curve, complexShapeMonitored);
            sketchedCurve = SketchedCurveFactory.CreateSketchedCurve(
                part,
                curve,
                SketchedCurveFactory.DefaultProperties(Naming.GetRegionSketchName(region.Name)),
                addArkRadiusDimensions);
            DocumentProperties.SetStringProperty(sketchedCurve, "Region", region.Name);
            // Keeps the region's color alongside the sketch as text, using the color value's
            // default ToString.
            DocumentProperties.SetStringProperty(sketchedCurve, "RigidFlexColor", region.Color.ToString());

            PlanarFactory.Parameters parameters = new PlanarFactory.Parameters
            {
                Name = Naming.CorrectName(region.Name),
                SketcherId = sketchedCurve.ModelItemId,
                Thickness = transformService.AdToCreo(region.Height)
            };
            // The same converted thickness is also stored on the part as the SMT_THICKNESS model
            // parameter.
            DocumentProperties.UpdateModelDoubleProperty(part, "SMT_THICKNESS", parameters.Thickness);

            ProFeature planarFeature = PlanarFactory.CreatePlanar(part, parameters);
            DocumentProperties.SetStringProperty(planarFeature, "Region", region.Name);
            complexShapeMonitored = regionsAndShapesMonitored.First().Value;
            UpdatePartAccuracy(boardContext, part, curve, complexShapeMonitored, true);
            return planarFeature;
        }

        /// <summary>
        /// Suppresses every feature in the part whose type equals BendSweepFeatureType, passing no
        /// regeneration flags.
        /// </summary>
        private void SuppressBends(ProPart part)
        {
            AssemblyInspector inspector = new AssemblyInspector(part);
            foreach (ProFeature feature in inspector.GetFeatures())
            {
                if (feature.FeatureType == BendSweepFeatureType)
                    feature.Suppress((int)ProFeatureResumeOptions.PRO_REGEN_NO_FLAGS);
            }
        }

        /// <summary>
        /// Finds the planar's front surface using the part's normal tolerance, then delegates to
        /// the surface overload.
        /// </summary>
        private ProFeature СreateUnbend(ProPart part, ProFeature planar, ProAsmcomppath path)
        {
            GeometryTransformService transformService = new GeometryTransformService(part);
            var surface = ExtrudeFactory.GetFrontSurface(planar, transformService.NormalEpsilon);
            return СreateUnbend(part, surface, path);
        }

        /// <summary>
        /// Creates an unbend feature named "UNBEND_1" on the given surface. This happens only when
        /// the board has at least one bending line and a surface was found. If BoardBendingLines is
        /// null, the lifted comparison null &gt; 0 is false, and null is returned without logging.
        /// </summary>
        private ProFeature СreateUnbend(ProPart part, ProGeometryItem surface, ProAsmcomppath path)
        {
            if (boardContext.BoardData?.BoardBendingLines?.Count > 0 && surface != null)
            {
                // branch or flex
                try
                {
                    // A null feature is logged as an error and then returned as is. An exception
                    // is logged with its message and also ends in null, so callers see the same
                    // result for both failures.
                    var unbendFeature = UnbendFactory.CreateUnbend(part, surface, "UNBEND_1", path);
                    if (unbendFeature == null)
                        MechatronicAddin.ErrorHandlingService.LogError("Can't create Unbend", null);
                    return unbendFeature;
                }
                catch (Exception ex)
                {
                    MechatronicAddin.ErrorHandlingService.LogError("Can't create Unbend because: " + ex.Message, ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Create flexible curve, and add bending, relative to the obtained flexible curves
        /// Flex region can't have multiparents.
        /// When generating flexible 3d models, it is necessary to find and take into account 
        /// all 3D models of flexible boards children in case flexible board is splitted to several parents and children
        /// </summary>
        private void CreateBendings(List<RegionInfo> regionInfoList)
        {
            // Numbers and orients every bending line of every flex region and creates a bend for
            // it. A region with a parent split line uses that line's midpoint as the reference
            // point; otherwise the first split line to a child is used. A flex region with neither
            // link may have only one bend, which is added without orientation.
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                // Returns before any progress is reported if the regions field is null or empty,
                // or the board has no bending-line list.
                if (regions == null || !regions.Any() || boardContext.BoardData?.BoardBendingLines == null)
                    return;
                int bendLinesAmount = boardContext.BoardData.BoardBendingLines.Count;
                if (bendLinesAmount == 0)
                    return;
                RaiseProgressStatusChanged("Updating bends");
                // Progress is sized to the total number of board bending lines.
                RaiseProgressStarted(bendLinesAmount);
                Dictionary<BendingLine, string> bendingLineBendNumbers = new Dictionary<BendingLine, string>();
                // The counter is shared by all flex regions, so numbering continues across them.
                // Two bends in the first region become Bend1 and Bend2, and the next region starts
                // at Bend3.
                int numbuder = 0;

                foreach (RegionInfo regionInfo in regionInfoList.Where(x => x.BoardRegion.IsFlex))
                {
                    List<BendingLine> regionBendings = GetRegionBendingLines(regionInfo, regionInfoList);

                    if (regionBendings.Any())
                    {
                        BoardPoint point;
                        var splitLineToParent = regionInfo.SplitLineToParent;
                        if (splitLineToParent == null)
                        {
                            var splitLineToChild = GetFirstSplitLineToChild(regionInfo, regionInfoList);
                            if (splitLineToChild == null)
                            {
                                // Without a split line there is no reference point to orient
                                // several bends against, so the region is skipped with a warning.
                                if (regionBendings.Count > 1)
                                {
                                    MechatronicAddin.ErrorHandlingService.LogWarning(
                                        string.Format(
                                            LocalizedStrings.MessageCantCreateBendingForSingleFlex0,
                                            regionInfo.BoardRegion.Name));
                                    continue;
                                }

                                // String concatenation with 1, so a standalone flex bend is always
                                // named Bend1 and does not advance the shared counter.
                                string bendName = LocalizedStrings.Bend + 1;
                                try
                                {
                                    AddBending(bendName, regionBendings.First(), regionInfo.BoardRegion);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    MechatronicAddin.ErrorHandlingService.LogError(
                                        string.Format(
                                            LocalizedStrings.MessageCantCreateBending012,
                                            bendName,
                                            regionInfo.BoardRegion.Name,
                                            ex.Message), ex);
                                    continue;
                                }
                            }
                            point = splitLineToChild.MiddlePoint;
                        }
                        else
                        {
                            point = splitLineToParent.MiddlePoint;
                        }

                        foreach (BendingLine bendingLine in regionBendings)
                        {
                            string bendName;
                            // A name already recorded for this bending line is reused; otherwise
                            // the counter is pre-incremented, so the first numbered bend gets 1.
                            if (!bendingLineBendNumbers.TryGetValue(bendingLine, out bendName))
                                bendName = LocalizedStrings.Bend + (++numbuder);

                            try
                            {
                                // Gets one inner point on each side of the bending line. If either
                                // is null, .Value throws InvalidOperationException, which the
                                // catch below logs.
                                TopologyHelper.ComputeLeftRightRegionInnerPoint(bendingLine, out BoardPoint? leftRegionInnerPoint, out BoardPoint? rightRegionInnerPoint);

                                BoardLine orientationBoardLine1 = new BoardLine(point, leftRegionInnerPoint.Value);
                                BoardLine orientationBoardLine2 = new BoardLine(point, rightRegionInnerPoint.Value);

                                // Reverse when the right inner point is closer to the reference
                                // point. For example, left at distance 10 and right at distance 4
                                // gives reverse = true.
                                bool reverse = orientationBoardLine2.Length < orientationBoardLine1.Length;
                                // if bending points to the source of flex then it should be reversed
                                if (splitLineToParent == null)
                                    reverse = !reverse;
                                if (reverse)
                                {
                                    // Swapping start and end changes the BendingLine object
                                    // itself, so the reversed direction stays in the board data
                                    // after this call.
                                    var sPoint = bendingLine.StartPoint;
                                    bendingLine.StartPoint = bendingLine.EndPoint;
                                    bendingLine.EndPoint = sPoint;
                                }


                                AddBending(bendName, bendingLine, regionInfo.BoardRegion);
                            }
                            catch (Exception ex)
                            {
                                MechatronicAddin.ErrorHandlingService.LogError(
                                    string.Format(
                                        LocalizedStrings.MessageCantCreateBending012,
                                        bendName,
                                        regionInfo.BoardRegion.Name,
                                        ex.Message), ex);
                            }

                            // Progress advances once per bending line handled here, whether
                            // AddBending succeeded, returned false or threw.
                            RaiseProgressIncremented();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts a bend radius measured at the middle of the flex into the radius at its inner
        /// face by removing half the thickness. Half the thickness uses integer division, so
        /// thickness 101 gives 50. Radius 500 becomes 450, and -500 becomes -450, moving toward
        /// zero in both directions. Any radius with magnitude up to half the thickness, such as 40,
        /// returns 0.
        /// </summary>
        internal static int GetInnerLayerRadiusByMiddleLayerRadius(int middleLayerRadius, int flexThickness)
        {
            int halfWidth = flexThickness / 2;
            if (Math.Abs(middleLayerRadius) <= halfWidth)
                return 0;
            if (middleLayerRadius > 0)
                return middleLayerRadius - halfWidth;

            return middleLayerRadius + halfWidth;
        }

        /// <summary>
        /// Creates one bend in the part that belongs to the region. The bending line is sketched as
        /// a curve and used as the bend axis, with the configured angle and a radius converted to
        /// Creo units. It returns false after logging if the region is not affected, the part or
        /// sketch is missing, the radius is zero, or Creo leaves the bend unregenerated or invalid.
        /// </summary>
        private bool AddBending(string bendName, BendingLine bendingLine, BoardRegion region)
        {
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService))
            {
                // Board have no affected regions, that means is locked region
                if (bendingLine.AffectedRegions == null || !bendingLine.AffectedRegions.Contains(region.Name))
                    return false;
                // Parts are looked up by region name in the map that assemblyExplorer provides.
                if (!assemblyExplorer.GetRegionParts().TryGetValue(region.Name, out ProPart part))
                {
                    MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageCantFindPartForRegionFaildAddBend01, region.Name, bendName));
                    return false;
                }
                GeometryTransformService transformService = new GeometryTransformService(part);

                bool isContourRepaired;
                List<CurveSegment> geometry = ShapesFactory.MakeEntities(new ComplexShape
                {
                    Shapes = new[]
                    {
                        new PolylineShape
                        {
                            // The polyline runs start, end, end, start, so the closed contour
                            // retraces the bending line instead of enclosing an area.
                            Points = new[]
                            {
                                bendingLine.StartPoint, bendingLine.EndPoint, bendingLine.EndPoint,
                                bendingLine.StartPoint
                            }
                        }
                    }
                }, new BoardPoint(0, 0, 0), transformService, out isContourRepaired);
                ProFeature feature = SketchedCurveFactory.CreateSketchedCurve(part, geometry, SketchedCurveFactory.DefaultProperties(bendName), false, false);
                if (feature == null)
                {
                    MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateSketchForBend01, bendName, part.DisplayName));
                    return false;
                }
                // The second PRO_CURVE item is used as the bend curve. With fewer than two items
                // this indexing throws, and CreateBendings catches and logs that exception.
                ProGeometryItem curve = feature.GetGeometryItems(ProType.PRO_CURVE).ToList()[1];

                // The radius is truncated to int. RF20 designs use it directly; other designs
                // convert it to the inner-layer radius using the absolute region height.
                int bendRadius = boardContext.BoardData.IsRF20Design
                    ? (int)bendingLine.Radius
                    : GetInnerLayerRadiusByMiddleLayerRadius((int)bendingLine.Radius, Math.Abs(region.Height));
                // A zero radius means the middle-layer radius did not exceed half the flex
                // thickness, so the bend is refused.
                if (bendRadius == 0)
                {
                    MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotInsertBandRadiusIsTooSmall0, bendName));
                    return false;
                }
                BendFactory.Parameters parameters = new BendFactory.Parameters
                {
                    Name = bendName,
                    Angle = bendingLine.Angle,
                    Radius = transformService.AdToCreo(bendRadius),
                    Curve = curve
                };
                ProFeature bend = BendFactory.CreateBend(part, parameters);
                bend.SetFeatureAppearance(region.Color);
                // The fold index is stored as an integer property on the bend feature.
                DocumentProperties.SetIntegerProperty(bend, "BendFoldIndex", bendingLine.FoldIndex);
                // CreateBend can return a feature that failed to regenerate; the status check
                // turns that into a logged error and a false result.
                if(bend.FeatureStatus == ProFeature.Status.UNREGENERATED || bend.FeatureStatus == ProFeature.Status.INVALID)
                {
                    MechatronicAddin.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageBendParametersCantBeAppliedToBend0, bendName, part.DisplayName));
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Converts the Creo point's X and Y back into board units and tests them against the
        /// shape; Z is ignored.
        /// </summary>
        internal bool IsPointInShape(PolylineShape shape, Point3D checkPoint, GeometryTransformService transformService)
        {
            BoardPoint point = new BoardPoint(transformService.CreoToAd(checkPoint.X),
                transformService.CreoToAd(checkPoint.Y));
            return TopologyHelper.IsPointInShape(shape, point);
        }
    }
}
