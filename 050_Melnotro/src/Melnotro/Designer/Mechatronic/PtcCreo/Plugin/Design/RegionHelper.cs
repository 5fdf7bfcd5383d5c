/*
 * Turns multi-region board data into a map from each board region to its 2D outline, and rebuilds
 * region objects from a Creo board assembly. On the design-data side, ready region shapes are used
 * when every region has one; otherwise the whole contour is split into per-region shapes, and
 * declared split lines are checked against the result. On the assembly side, each region sketch,
 * planar and part is read into a new `BoardRegion` with its Z range, colour, layers and outline,
 * and the region is flagged for rebuild when its constraints or features look inconsistent. A last
 * helper measures an extrude's front face as a bounding rectangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Design;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// Stateless collection of static helpers; every method works only on its arguments and the
    /// host objects they reach.
    /// </summary>
    public class RegionHelper
    {
        /// <summary>
        /// Throws `InformationMessageException` for a board that is not multi-region. The
        /// split-line check at the end only logs messages and never changes the returned shapes.
        /// </summary>
        public static Dictionary<BoardRegion, ComplexShape> GetRegionsShapes(IDesignData board, IErrorHandlingService errorHandlingService)
        {
            if (!MultiRegionUtilities.IsMultiRegion(board))
            {
                throw new InformationMessageException("Board is not multiregion");
            }

            // `All` is true for an empty collection, so a board with no regions would return an
            // empty dictionary here.
            if (board.BoardRegions.All(x => x.Value.HasShape()))
            {
                errorHandlingService.Logger.Debug("Board region shapes are prepared on AD side (RF 2.0 option is on)");
                // `ToDictionary` throws if the same `BoardRegion` instance appears under two keys.
                return board.BoardRegions.ToDictionary(x => x.Value, x => x.Value.Shape);
            }

            Dictionary<BoardRegion, ComplexShape> shapes = null;
            try
            {
                // Shapes that only some regions have are discarded; the splitter recomputes all of
                // them.
                if (board.BoardRegions.Any(x => x.Value.HasShape()))
                {
                    errorHandlingService.LogWarning("Cannot obtain shape for some board regions from AD side");
                }

                errorHandlingService.Logger.Debug("RF 1.0 mode (RF 2.0 option is off on AD side) - using Shape Splitter to get board region shapes");
                shapes = ShapeSplitter.SplitContour(board);
            }
            catch (Exception e)
            {
                // The fallback also calls `ShapeSplitter.SplitContourToShapes`, so a failure
                // there, or an unmatched region, still propagates out of this method.
                errorHandlingService.Logger.Warn("Shape Splitter error, using bypass code until Shape Splitter is not fixed: " + e.Message);
                shapes = SplitContour(board);
            }

            // Each declared split line is recomputed from the two named region shapes and compared
            // with a tolerance of 5000. A missing line is logged as an error and the loop moves
            // on; a line that differs only raises a warning.
            foreach (SplitLine splitLine in board.BoardSplitLines)
            {
                SplitLine actual = GetSplitLineByShapes(splitLine.LeftRegionName, splitLine.RightRegionName, shapes);
                if (actual == null)
                {
                    errorHandlingService.LogError(string.Format("Split line between shapes of region '{0}' and '{1}' was not recognized", splitLine.LeftRegionName, splitLine.RightRegionName));
                    continue;
                }

                if (!ShapeComparisonUtility.Equal(actual, splitLine, 5000))
                {
                    errorHandlingService.LogWarning(string.Format("Split line between region '{0}' and '{1}' was fixed automatically here in MCAD. It’s recommended to synchronize those changes with ECAD through push", splitLine.LeftRegionName, splitLine.RightRegionName));
                }
            }

            return shapes;
        }

        /// <summary>
        /// Returns null when either region name is absent from the map, or when no split line is
        /// found between the two shapes. In the second case `FirstOrDefault` yields a default pair
        /// whose `Key` is null.
        /// </summary>
        private static SplitLine GetSplitLineByShapes(string regionName1, string regionName2, Dictionary<BoardRegion, ComplexShape> regionToShape)
        {
            if (!regionToShape.Any(x => x.Key.Name == regionName1) || !regionToShape.Any(x => x.Key.Name == regionName2))
            {
                return null;
            }

            // If several regions share a name, the first one in enumeration order is used.
            var shape1 = regionToShape.First(x => x.Key.Name == regionName1);
            var shape2 = regionToShape.First(x => x.Key.Name == regionName2);
            var splitLines = TopologyHelper.GetSplitLines(new Dictionary<BoardRegion, ComplexShape>
            {
                [shape1.Key] = shape1.Value,
                [shape2.Key] = shape2.Value
            }, 100);
            return splitLines.FirstOrDefault().Key;
        }

        /// <summary>
        /// Assigns to each region the first split shape that contains the region's `InternalPoint`.
        /// A shape can belong to only one region: if two regions' points fall in the same shape,
        /// the one enumerated later is reported as not recognized. All such messages are gathered
        /// and thrown together in one exception, so any failure returns nothing.
        /// </summary>
        public static Dictionary<BoardRegion, ComplexShape> SplitContour(IDesignData board)
        {
            List<ComplexShape> complexShapes = ShapeSplitter.SplitContourToShapes(board);

            string errorMessage = "";
            Dictionary<BoardRegion, ComplexShape> regionShapeDictionary = new Dictionary<BoardRegion, ComplexShape>();
            foreach (BoardRegion region in board.BoardRegions.Values)
            {
                ComplexShape regionShape = complexShapes.FirstOrDefault(x => TopologyHelper.IsPointInComplexShape(x, region.InternalPoint, false));
                if (regionShape == null || regionShapeDictionary.Any(x => x.Value == regionShape))
                {
                    // Messages are joined with newlines; the first one gets no leading separator.
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        errorMessage += Environment.NewLine;
                    }

                    errorMessage += string.Format(Properties.LocalizedStrings.MessageRegionNotRecognized, region.Name);
                    continue;
                }

                regionShapeDictionary[region] = regionShape;
            }

            if (!string.IsNullOrEmpty(errorMessage))
            {
                throw new InformationMessageException(errorMessage);
            }

            return regionShapeDictionary;
        }

        /// <summary>
        /// Depth-first flattening that keeps the original order. Nested `ComplexShape`s are
        /// replaced by their leaf shapes at any depth.
        /// </summary>
        private static List<GeometricShape> ToFlatGeometryList(ComplexShape complexShape)
        {
            List<GeometricShape> shapeList = new List<GeometricShape>();
            foreach (var shape in complexShape.Shapes)
            {
                if (shape is ComplexShape innerComplexShape)
                {
                    shapeList.AddRange(ToFlatGeometryList(innerComplexShape));
                }
                else
                {
                    shapeList.Add(shape);
                }
            }

            return shapeList;
        }
        
        /// <summary>
        /// `errorString` is always assigned. It stays empty when the feature is null or when a
        /// curve is found. Only a section with exactly one closed loop is accepted, and its first
        /// contour curve is returned. An empty section or any other shape gets a specific localized
        /// message and returns null.
        /// </summary>
        internal static Hosting.Curve GetCurveForSketchFeature(ProFeature feature, out string errorString)
        {
            errorString = string.Empty;
            if (feature == null)
                return null;

            Hosting.SectionData sec = new Hosting.SectionData(Hosting.SketchedCurveFactory.GetSection(feature));
            if (sec.Section.Shape == ProSection.ShapeType.ONE_CLOSED_LOOP)
            {
                Hosting.Curve curve = Hosting.CurveFactory.GetContourCurve(sec, new Hosting.SectionGeometry(feature)).FirstOrDefault();
           
                if (curve != null)
                {
                    return curve;
                }
                else
                {
                    errorString = string.Format(Properties.LocalizedStrings.MessageSketchFeatureIsWrong0, feature.ModelItemName);
                    return null;
                }
            }
            else
            {
                if (sec.Section.Shape == ProSection.ShapeType.EMPTY)
                {
                    errorString = string.Format(Properties.LocalizedStrings.MessageSketchFeatureIsEmpty0, feature.ModelItemName);
                }
                else
                {
                    errorString = string.Format(Properties.LocalizedStrings.MessageSketchFeatureIsWrongMultipleContoursNotSupported0, feature.ModelItemName);
                }
                
                return null;
            }
        }

        /// <summary>
        /// Returns null whenever no curve could be built. The reason is logged only when
        /// `showErrors` is set, so callers that pass false get null silently.
        /// </summary>
        public static ComplexShape ConvertSketchFeatureToComplexShape(ProFeature feature, GeometryTransformService transformService, IErrorHandlingService errorHandlingService, bool showErrors = false)
        {
            Hosting.Curve curve = GetCurveForSketchFeature(feature, out string curveError);

            if (curve == null)
            {
                if (showErrors)
                {
                    errorHandlingService.LogError(curveError);
                }

                return null;
            }

            // The curve becomes a shape relative to the origin point (0,0,0), using this part's
            // transform service.
            return ShapesFactory.MakeComplexShape(curve, null, new BoardPoint(0, 0, 0), transformService);
        }

        /// <summary>
        /// A region counts as flex when it has no rigid planar, and its planar is then looked up
        /// among the flex planars. Item1 is the top and Item2 the bottom, both in Creo units; both
        /// stay 0 when no planar exists.
        /// </summary>
        public static Tuple<double, double> GetRegionZRange(BoardAssembly boardAssembly,string regionName, GeometryTransformService transformService)
        {
            var isFlex = !boardAssembly.RegionRigidPlanars.ContainsKey(regionName);
            double top = 0;
            double bottom = 0;
            if ((isFlex ? boardAssembly.RegionFlexPlanars : boardAssembly.RegionRigidPlanars).TryGetValue(regionName, out ProFeature planar))
            {
                GetPlanarTopBottom(planar, out top, out bottom, transformService);
            }

            return new Tuple<double, double>(top, bottom);
        }

        /// <summary>
        /// The bottom comes from the integer property "RegionLayerZBottom", converted with
        /// `AdToCreo`; the top is the bottom plus the planar thickness. For example, with a
        /// property of 100 and a thickness t, bottom = AdToCreo(100) and top = that value + t.
        /// Returns true only when the property parsed and parameters were extracted. If the
        /// property is missing, bottom stays 0 and top equals the thickness. If the parameters are
        /// null, false is returned and top remains 0.
        /// </summary>
        public static bool GetPlanarTopBottom(ProFeature planar, out double top, out double bottom,
            GeometryTransformService transformService)
        {
            bottom = 0;
            top = 0;
            bool isLayerZBottom = false;
            if (int.TryParse(DocumentProperties.GetStringProperty(planar, "RegionLayerZBottom"),
                out int zBottom))
            {
                bottom = transformService.AdToCreo(zBottom);
                isLayerZBottom = true;
            }

            Hosting.PlanarFactory.Parameters parameters = Hosting.PlanarFactory.ExtractParameters(planar);

            if (parameters == null)
                return false;

            top = bottom + parameters.Thickness;

            return isLayerZBottom;
        }

        /// <summary>
        /// Builds one `BoardRegion` per region sketch. Each region gets its own transform service
        /// from its part, so unit conversion follows that part. The indexer on `GetRegionParts()`
        /// throws if a sketch has no matching part. `Shape` may be null when the sketch could not
        /// be converted, and the entry is still added.
        /// </summary>
        public static Dictionary<BoardRegion, ComplexShape> GetRegions(BoardContext boardContext, BoardAssembly board, IErrorHandlingService errorHandlingService, bool showErrors = false)
        {
            using (new ScopesLogger(MechatronicAddin.ErrorHandlingService, false))
            {
                Dictionary<BoardRegion, ComplexShape> result = new Dictionary<BoardRegion, ComplexShape>();
                foreach (var regionSketch in board.RegionSketches)
                {
                    var regionName = regionSketch.Key;
                    var isLocked3D = false;
                    if (board.GetRegionPlanars().TryGetValue(regionName, out ProFeature regionPlanar))
                    {
                        // Exact, case-sensitive comparison; any value other than "true", or no
                        // planar at all, leaves the flag false.
                        isLocked3D = DocumentProperties.GetStringProperty(regionPlanar, "IsLocked3d") == "true";
                    }
                    var isFlex = !board.RegionRigidPlanars.ContainsKey(regionName);
                    ProPart part = board.GetRegionParts()[regionName];
                    // The parse result is ignored, so a missing or non-numeric property gives
                    // colour 0.
                    uint.TryParse(DocumentProperties.GetStringProperty(regionSketch.Value, "RigidFlexColor"), out uint color);
                    GeometryTransformService transformService = new GeometryTransformService(part);
                    // The range is in Creo units and is converted back with `CreoToAd` when the
                    // region is filled in below.
                    var tuple = GetRegionZRange(board, regionName, transformService);
                    ComplexShape shape = ConvertSketchFeatureToComplexShape(regionSketch.Value, transformService, errorHandlingService, showErrors);

                    // `Layers` stays null when no flex component or rigid outline component is
                    // found. That differs from the empty list `GetRegionBoardLayers` returns for a
                    // component without a layers property.
                    List<BoardLayer> boardLayers = null;
                    if (isFlex)
                    {
                        // Region names are matched case-insensitively here, unlike the dictionary
                        // lookups above. A miss yields a default pair whose `Value` is null.
                        var flexAssemblyComponent = board.GetFlexAssemblyComponents().FirstOrDefault(pair => pair.Key.Equals(regionName, StringComparison.OrdinalIgnoreCase));
                        if (flexAssemblyComponent.Value != null)
                        {
                            boardLayers = GetRegionBoardLayers(flexAssemblyComponent.Value);
                        }
                    }
                    else
                    {
                        var rigidAssembly = board.RegionRigidAssemblies.FirstOrDefault(pair => pair.Key.Equals(regionName, StringComparison.OrdinalIgnoreCase));
                        // For rigid regions, layers are read from the outline component inside the
                        // region's rigid assembly, not from the assembly itself.
                        if (rigidAssembly.Value != null && rigidAssembly.Value.TryFindOutlinePart(out _, out ProAssemblyComponent outlineComponent))
                        {
                            boardLayers = GetRegionBoardLayers(outlineComponent);
                        }
                    }

                    if (showErrors && ComplexShape.HasSpline(shape))
                    {
                        BoardAssembly.LogWarning_SplinesAreNotSupportedForObject(string.Format(Properties.LocalizedStrings.BoardRegion0, regionName));
                    }

                    var region = new BoardRegion()
                    {
                        Name = regionName,
                        IsFlex = isFlex,
                        RegionLayerZTop = transformService.CreoToAd(tuple.Item1),
                        RegionLayerZBottom = transformService.CreoToAd(tuple.Item2),
                        IsLocked3d = isLocked3D,
                        Color = color,
                        Shape = shape,
                        Layers = boardLayers,
                    };

                    // The rebuild flag is set before the region is stored; the region object
                    // itself is the key, so keys are never duplicated.
                    SetRegionRebuildNeededFlag(boardContext, region);
                    result.Add(region, shape);
                }

                return result;
            }
        }

        private static string GetRegionName(ProAssemblyComponent assemblyComponent)
        {
            return DocumentProperties.GetStringProperty(assemblyComponent, "RigidFlexAssembly");
        }
        
        /// <summary>
        /// Returns an empty list for a null component or an empty "RigidFlexRegionLayers" property;
        /// otherwise the property is parsed as a JSON list of `BoardLayer`.
        /// </summary>
        private static List<BoardLayer> GetRegionBoardLayers(ProAssemblyComponent assemblyComponent)
        {
            if (assemblyComponent == null)
                return new List<BoardLayer>();

            string str = DocumentProperties.GetLongStringProperty(assemblyComponent, "RigidFlexRegionLayers");
            if (string.IsNullOrEmpty(str))
            {
                return new List<BoardLayer>();
            }

            return JsonConvertWrapper.DeserializeObject<List<BoardLayer>>(str);
        }
        
        /// <summary>
        /// Only raises the flag and never clears it; a region already marked is left alone. When
        /// the region's part cannot be found, nothing changes. The three checks short-circuit in
        /// order, so the more expensive feature scans run only while the earlier checks pass.
        /// </summary>
        private static void SetRegionRebuildNeededFlag(BoardContext boardContext, BoardRegion region)
        {
            if (region.IsRebuildNeeded)
                return;

            var boardAssembly = new BoardAssembly(boardContext);
            var part = boardAssembly.FindRegionPart(boardContext, region, out ProAssemblyComponent regionComponent, out ProAssemblyComponent regionAssemblyComponent, out ProAssembly regionAssembly);

            if (part == null)
                return;

            // Flex regions are checked through the region assembly component, rigid ones through
            // the region component itself.
            if (CheckIfConstraintsInvalid(region.IsFlex ? regionAssemblyComponent : regionComponent, region.IsLocked3d)
                || CheckIfCutoutsOrHolesDuplicatedInPart(part)
                || CheckIfBoardAreasDuplicatedInPart(part))
            {
                region.IsRebuildNeeded = true;
            }
        }

        /// <summary>
        /// A 3D-locked region must have exactly one constraint, of type FIX. Otherwise exactly five
        /// constraints are expected: four PNT_ON_SRF_DIST and one ALIGN_OFF. Every PNT_ON_SRF_DIST
        /// must also reference geometry owned by a part. Any deviation returns true.
        /// </summary>
        private static bool CheckIfConstraintsInvalid(ProAssemblyComponent component, bool isLocked3d)
        {
            var constraints = component.GetConstraints(null);

            if (isLocked3d)
            {
                //RigidFlexRegion3d
                return constraints.Count != 1 || constraints.First().ConstraintType != ProComponentConstraint.Constraint.FIX;
            }
            else
            {
                //RigidFlexRegion2d
                if (constraints.Count() != 5 || constraints.Count(x => x.ConstraintType == ProComponentConstraint.Constraint.PNT_ON_SRF_DIST) != 4 || constraints.Count(x => x.ConstraintType == ProComponentConstraint.Constraint.ALIGN_OFF) != 1)
                    return true;
                foreach (ProComponentConstraint constraint in constraints)
                {
                    if (constraint.ConstraintType == ProComponentConstraint.Constraint.PNT_ON_SRF_DIST)
                    {
                        var assemblyReference = constraint.GetAssemblyReference(out int _);
                        
                        // A missing reference, item or owner makes `owner` null. The comparison
                        // then fails, which counts as invalid.
                        ProModel owner = assemblyReference?.ModelItem?.Owner;
                        if (owner?.ModelType != ProModel.MdlType.PRO_PART)
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Holes are keyed by `UniqueKey`, ignoring those that are cut via a feature. For example,
        /// keys A, A, B give 2 distinct against 3 total, so duplicates are reported. The query is
        /// enumerated twice, once for the keys and once for the count.
        /// </summary>
        private static bool CheckIfCutoutsOrHolesDuplicatedInPart(ProPart part)
        {
            Hosting.AssemblyInspector inspector = new Hosting.AssemblyInspector(part);
            var holeFeatures = inspector.GetFeatures().Where(f => BoardAssembly.IsHoleType(f) && !f.IsCutViaFeature()).Select(hf => new BoardAssembly.HoleFeature(hf));
            List<string> listWithoutDuplicates = holeFeatures.Select(c => c.UniqueKey).Distinct().ToList();
            return listWithoutDuplicates.Count != holeFeatures.Count();
        }

        /// <summary>
        /// Each area is identified by `UniqueID`, or by `Designator` when the ID is empty. Two
        /// areas with the same identifier make the counts differ and the method return true.
        /// </summary>
        private static bool CheckIfBoardAreasDuplicatedInPart(ProPart part)
        {
            var listExistBoardAreas = BoardAssemblyExporter.GetBoardAreas(part, false, false, false).ToList();
            List<string> listWithoutDuplicates = listExistBoardAreas.Select(c => !string.IsNullOrEmpty(c.Key.UniqueID) ? c.Key.UniqueID : c.Key.Designator).Distinct().ToList();
            return listExistBoardAreas.Count != listWithoutDuplicates.Count;
        }

        /// <summary>
        /// Returns `BoardRect.EmptyBoardRect` when the extrude has no front surface. Otherwise the
        /// contour edges are rebuilt as 2D shapes in design units, dropping Z, and their bounding
        /// box is returned. Only line and arc edges are used; edges of any other type are skipped
        /// and do not affect the rectangle.
        /// </summary>
        public static BoardRect GetBoardRect(ProFeature extrude, GeometryTransformService transformService, IBoardGeometryService boardGeometryService)
        {
            List<GeometricShape> shapes = new List<GeometricShape>();
            
            ProGeometryItem front = Hosting.ExtrudeFactory.GetFrontSurface(extrude, transformService.GeometryEpsilon);

            if (front == null)
                return BoardRect.EmptyBoardRect;

            foreach (var curve in front.ToSurface().ContourEdges)
            {
                if (curve == null)
                    continue;

                ProCurveData data = curve.Data;
                if (data.EntityType == ProCurveData.ProEnttype.LINE)
                {
                    BoardPoint p1 = new BoardPoint(transformService.CreoToAd(data.LineData.End1.X), transformService.CreoToAd(data.LineData.End1.Y), 0);
                    BoardPoint p2 = new BoardPoint(transformService.CreoToAd(data.LineData.End2.X), transformService.CreoToAd(data.LineData.End2.Y), 0);
                    shapes.Add(new PolylineShape() { Points = new List<BoardPoint>() { p1, p2 }.ToArray() });
                }
                else if (data.EntityType == ProCurveData.ProEnttype.ARC)
                {
                    double cx = data.ArcData.Origin.X;
                    double cy = data.ArcData.Origin.Y;
                    double r = data.ArcData.Radius;

                    // Start is taken at parameter 1 and end at parameter 0, so the arc runs
                    // opposite to the edge's parameterization. The midpoint at 0.5 decides whether
                    // that traversal is clockwise.
                    Point3D start = curve.EvaluateXYZ(1);
                    Point3D end = curve.EvaluateXYZ(0);
                    Point3D middle = curve.EvaluateXYZ(0.5);
                    bool dir = GeometryUtilitiesWin.GetDirectionByThreePoints(new System.Windows.Point(start.X, start.Y), new System.Windows.Point(middle.X, middle.Y), new System.Windows.Point(end.X, end.Y)) != Direction.CW;
                    // The large-arc flag comes from the endpoints, the centre and the direction.
                    // All values stay in Creo units until `ToArcShape` converts them with
                    // `CreoToAd`.
                    bool isLargeArc = ArcUtils.GetIsLargeArc(start.X, start.Y, end.X, end.Y, cx, cy, dir);

                    ArcShape arc = new DoubleArc(start.X, start.Y, end.X, end.Y, r, isLargeArc, dir).ToArcShape(transformService.CreoToAd);
                    shapes.Add(arc);
                }
            }

            return boardGeometryService.GetShapeBoundingBox2(new ComplexShape(){ Shapes = shapes.ToArray()}, true);
        }
    }
}
