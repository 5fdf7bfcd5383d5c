/*
 * Builds Creo surface-extrude features that stand for a PCB board area, and stores the area's
 * restriction flags, comment and unique ID as properties on the feature. CreateBoardAreaFeature
 * has two paths. With a board outline part it sketches and extrudes once in that part. Without one
 * it needs a multi-region setup and extrudes once in each rigid region part that passes its
 * checks. Both paths sketch through CreateBoardAreaSketch, which may rebuild the sketch from a
 * simplified contour, then extrude, write properties with SetProperties and suppress the feature.
 * GetProperties, IsActualBoardArea and RemoveProperties read, detect and delete the same property
 * names.
 */
using System.Linq;
using System.Collections.Generic;
using CreoApp.CreoHost;
using static CreoApp.CreoHost.MechatronicAddin;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    internal static class BoardAreaExtension
    {
        /// <summary>
        /// Returns null only when there is no outline part and the board is not multi-region.
        /// Otherwise it returns a list, which in the region path may be empty. boardAreaPoints is
        /// filled only in the region path, and isContourRepaired reflects the last sketch created.
        /// </summary>
        internal static List<ProFeature> CreateBoardAreaFeature(this BoardArea boardArea, BoardContext boardContext, out bool isContourRepaired, out BoardPoint[] boardAreaPoints, IBoardGeometryService boardGeometryService,
            BoardAssembly assemblyExplorer = null, Dictionary<BoardRegion, ComplexShape> regionsAndContours = null)
        {
            isContourRepaired = false;
            boardAreaPoints = null;

            // One parameters object serves every extrude, including each loop iteration below.
            // Both depths start at 0 and the real depth is set per path. The name is the corrected
            // designator, or the base board-area name, or "" when both are missing.
            ExtrudeFactory.Parameters parameters = new ExtrudeFactory.Parameters
            {
                DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_BLIND,
                DepthFromValue = 0,
                DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
                DepthToValue = 0,
                Surface = true,
                Direction = ExtrudeFactory.ProExtDirection.PRO_EXT_CR_IN_SIDE_TWO,
                Name = !string.IsNullOrEmpty(boardArea.Designator) ? Naming.CorrectFeatureName(boardArea.Designator) : DesignConstants.BaseBoardAreaName ?? ""
            };

            ProPart boardOutlinePart = boardContext.BoardOutlinePart;
            if (boardOutlinePart != null)
            {
                var transformService = new GeometryTransformService(boardOutlinePart);
                double boardAreaHeight = transformService.AdToCreo(DesignConstants.BoardAreaHeightInPCBUnits);
                var properties = SketchedCurveFactory.DefaultProperties(Naming.GetBoardAreaSketchName(boardArea.Designator));
                // Only Top placement moves the sketch onto the "BACK" plane. Embedded and Bottom
                // keep the plane from DefaultProperties.
                if (boardArea.Placement == BoardComponentPlacement.Top)
                    properties.PlacementPlaneName = "BACK";
                ProFeature sketcher = CreateBoardAreaSketch(boardOutlinePart, boardArea, transformService, properties, out isContourRepaired);
                parameters.SketcherId = sketcher.ModelItemId;
                double boardThickness = transformService.AdToCreo(boardContext.BoardData.BoardThickness);
                // The default is a blind extrude of the area height on side two. Embedded and
                // Bottom override it below.
                parameters.DepthToValue = boardAreaHeight;
                if (boardArea.Placement == BoardComponentPlacement.Embedded)
                {
                    parameters.DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_NONE;
                    parameters.DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_SYMMETRIC;
                    // Embedded becomes symmetric, sized from area height plus board thickness. For
                    // example, height 1 and thickness 1.6 give 2 * 2.6 = 5.2.
                    parameters.DepthToValue = 2 * (boardAreaHeight + boardThickness);
                }
                else if (boardArea.Placement == BoardComponentPlacement.Bottom)
                {
                    // Bottom only flips to side one and keeps the area-height depth. This differs
                    // from the region path, which adds the region height.
                    parameters.Direction = ExtrudeFactory.ProExtDirection.PRO_EXT_CR_IN_SIDE_ONE;
                }
                ProFeature boardAreaExtrude = ExtrudeFactory.CreateExtrude(boardOutlinePart, parameters);
                boardAreaExtrude.SetProperties(boardArea);
                // The feature is suppressed straight after creation, so callers receive it already
                // suppressed.
                boardAreaExtrude.Suppress((int)ProFeatureResumeOptions.PRO_REGEN_NO_FLAGS);
                return new List<ProFeature> { boardAreaExtrude };
            }
            else
            {
                // The null return here lets callers tell "not multi-region" apart from "no region
                // matched", which gives an empty list.
                if (!HoleFactory.IsMultiRegion(boardContext, assemblyExplorer, regionsAndContours))
                    return null;
                var boardAreaFeatures = new List<ProFeature>();

                // Points are computed once, reused for every region check, and handed back through
                // the out parameter.
                boardAreaPoints = boardArea.Shape.GetShapePoints(boardGeometryService);
                // Flex regions are skipped, and a region is matched to regionsAndContours by name
                // rather than by reference.
                foreach (var region in boardContext.BoardData.BoardRegions.Values.Where(r => !r.IsFlex))
                {
                    if (regionsAndContours.Keys.Any(r => r.Name == region.Name))
                    {
                        var boardThicknessAssemblyPart = assemblyExplorer.FindRegionPart(boardContext, region, out _, out _, out _);
                        // A region is used only when its part is found, it has an entry in the
                        // region planars, and the area shape lies on the region shape.
                        if (boardThicknessAssemblyPart != null && (assemblyExplorer.GetRegionPlanars()).ContainsKey(region.Name) && region.Shape.IsShapeOnRegion(boardArea.Shape, boardAreaPoints))
                        {
                            var transformService = new GeometryTransformService(boardThicknessAssemblyPart);

                            double boardAreaHeight = transformService.AdToCreo(DesignConstants.BoardAreaHeightInPCBUnits);

                            // In this path the region's own height takes the place of the board
                            // thickness used above.
                            double boardHeight = transformService.AdToCreo(region.Height);
                            var properties = SketchedCurveFactory.DefaultProperties(Naming.GetBoardAreaSketchName(boardArea.Designator));
                            ProFeature sketcher = CreateBoardAreaSketch(boardThicknessAssemblyPart, boardArea, transformService, properties, out isContourRepaired);
                            // SketcherId is overwritten for each region, so every extrude uses the
                            // sketch just made in its own part.
                            parameters.SketcherId = sketcher.ModelItemId;

                            if (boardArea.Placement == BoardComponentPlacement.Embedded)
                            {
                                parameters.DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_NONE;
                                parameters.DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_SYMMETRIC;
                                parameters.DepthToValue = 2 * (boardAreaHeight + boardHeight);
                            }
                            else if (boardArea.Placement == BoardComponentPlacement.Bottom)
                            {
                                parameters.Direction = ExtrudeFactory.ProExtDirection.PRO_EXT_CR_IN_SIDE_ONE;
                                // Bottom extrudes through the region as well. For example, area
                                // height 1 and region height 1.6 give 2.6.
                                parameters.DepthToValue = boardAreaHeight + boardHeight;
                            }
                            else
                            {
                                // Top and any other placement extrude only the area height, in the
                                // side-two direction set in the initializer.
                                parameters.DepthToValue = boardAreaHeight;
                            }
                            ProFeature boardAreaExtrude = ExtrudeFactory.CreateExtrude(boardThicknessAssemblyPart, parameters);
                            boardAreaExtrude.SetProperties(boardArea);
                            boardAreaExtrude.Suppress((int)ProFeatureResumeOptions.PRO_REGEN_NO_FLAGS);
                            // This adds one suppressed feature per qualifying region.
                            boardAreaFeatures.Add(boardAreaExtrude);
                        }
                    }
                }
                return boardAreaFeatures;
            }
        }

        /// <summary>
        /// Creates the board area sketch. If the resulting sketch is not a single closed loop,
        /// the outline is simplified to remove self-overlapping sections and the sketch is
        /// rebuilt from the simplified contour. Returns the resulting sketch feature;
        /// <paramref name="isContourRepaired"/> tells the caller whether a repaired contour was used.
        /// </summary>
        private static ProFeature CreateBoardAreaSketch(ProModel part, BoardArea boardArea, GeometryTransformService transformService, SketchedCurveFactory.Properties properties, out bool isContourRepaired)
        {
            // isContourRepaired first takes whatever MakeEntities reports for the original shape.
            List<CurveSegment> entities = ShapesFactory.MakeEntities(boardArea.Shape, new BoardPoint(0, 0), transformService, out isContourRepaired);
            ProFeature sketcher = SketchedCurveFactory.CreateSketchedCurve(part, entities, properties);

            if (IsSingleClosedLoop(sketcher))
                return sketcher;

            // Drop the original sketch and rebuild it from the simplified contour.
            GeometricShape fallback = ShapesFactory.SimplifySelfOverlappingContour(boardArea.Shape);
            // When no simplified contour exists, the first sketch is kept even though it is not
            // one closed loop.
            if (fallback == null)
                return sketcher;

            // The first sketch is removed before the replacement is built with the same
            // properties, including the same sketch name.
            sketcher.Remove();

            List<CurveSegment> fallbackEntities = ShapesFactory.MakeEntities(fallback, new BoardPoint(0, 0), transformService, out _);
            ProFeature fallbackSketcher = SketchedCurveFactory.CreateSketchedCurve(part, fallbackEntities, properties);
            // The flag is set whether or not the rebuilt sketch closes. The log level below
            // records which of the two happened.
            isContourRepaired = true;
            if (IsSingleClosedLoop(fallbackSketcher))
                MechatronicAddin.ErrorHandlingService.Logger.Info($"Board area '{boardArea.Designator}' had a self-overlapping outline; rebuilt it as a single closed loop.");
            else
                MechatronicAddin.ErrorHandlingService.Logger.Warn($"Board area '{boardArea.Designator}' is still not a single closed loop after cleanup; back-push may still report multiple contours.");
            return fallbackSketcher;
        }

        /// <summary>
        /// Any exception while reading the section counts as "not a single closed loop", which
        /// sends the caller down the rebuild path.
        /// </summary>
        private static bool IsSingleClosedLoop(ProFeature sketchedCurve)
        {
            try
            {
                return new SectionData(sketchedCurve).Section.Shape == ProSection.ShapeType.ONE_CLOSED_LOOP;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// With no original, this writes every property and applies the default colour. With an
        /// original, it writes only the values that differ and leaves the appearance alone.
        /// Booleans are stored as "1" or "0".
        /// </summary>
        public static void SetProperties(this ProFeature feature, BoardArea boardarea, BoardArea originalBoardarea = null)
        {
            if (originalBoardarea is null || boardarea.RestrictsCopper != originalBoardarea.RestrictsCopper)
                feature.SetStringProperty("RestrictsCopper", boardarea.RestrictsCopper ? "1" : "0", 80);
            if (originalBoardarea is null || boardarea.RestrictsSMDPad != originalBoardarea.RestrictsSMDPad)
                feature.SetStringProperty("RestrictsSMDPad", boardarea.RestrictsSMDPad ? "1" : "0", 80);
            if (originalBoardarea is null || boardarea.RestrictsTHPad != originalBoardarea.RestrictsTHPad)
                feature.SetStringProperty("RestrictsTHPad", boardarea.RestrictsTHPad ? "1" : "0", 80);
            if (originalBoardarea is null || boardarea.RestrictsTrack != originalBoardarea.RestrictsTrack)
                feature.SetStringProperty("RestrictsTrack", boardarea.RestrictsTrack ? "1" : "0", 80);
            if (originalBoardarea is null || boardarea.RestrictsVia != originalBoardarea.RestrictsVia)
                feature.SetStringProperty("RestrictsVia", boardarea.RestrictsVia ? "1" : "0", 80);
            if (originalBoardarea is null || boardarea.Comment != originalBoardarea.Comment)
                feature.SetLongStringProperty("Comment", boardarea.Comment);
            if (originalBoardarea is null || boardarea.UniqueID != originalBoardarea.UniqueID)
                feature.SetStringProperty("Uid", boardarea.UniqueID, 80);
            if (originalBoardarea is null)
                feature.SetFeatureAppearance(DesignConstants.BoardAreaDefaultColor);
        }

        /// <summary>
        /// This deletes the same seven names SetProperties writes. The appearance is not reset.
        /// </summary>
        public static void RemoveProperties(this ProFeature feature)
        {
            feature.DeleteStringProperty("RestrictsCopper");
            feature.DeleteStringProperty("RestrictsSMDPad");
            feature.DeleteStringProperty("RestrictsTHPad");
            feature.DeleteStringProperty("RestrictsTrack");
            feature.DeleteStringProperty("RestrictsVia");
            feature.DeleteLongStringProperty("Comment");
            feature.DeleteStringProperty("Uid");
        }

        public static bool IsActualBoardArea(this ProFeature feature)
        {
            // Only RestrictsCopper is checked, so a feature counts as a board area whenever that
            // one parameter exists.
            return ProParameter.GetModelItemParameter(feature, "RestrictsCopper") is not null;
        }

        /// <summary>
        /// Only the exact string "1" reads as true. Any other value makes the flag false.
        /// </summary>
        public static void GetProperties(this ProFeature feature, BoardArea boardArea)
        {
            boardArea.RestrictsCopper = feature.GetStringProperty("RestrictsCopper") == "1";
            boardArea.RestrictsSMDPad = feature.GetStringProperty("RestrictsSMDPad") == "1";
            boardArea.RestrictsTHPad = feature.GetStringProperty("RestrictsTHPad") == "1";
            boardArea.RestrictsTrack = feature.GetStringProperty("RestrictsTrack") == "1";
            boardArea.RestrictsVia = feature.GetStringProperty("RestrictsVia") == "1";
            // The comment is read through DocumentProperties.GetLongStringProperty, the
            // counterpart of SetLongStringProperty.
            boardArea.Comment = DocumentProperties.GetLongStringProperty(feature, "Comment");
            boardArea.UniqueID = feature.GetStringProperty("Uid");
        }
    }
}
