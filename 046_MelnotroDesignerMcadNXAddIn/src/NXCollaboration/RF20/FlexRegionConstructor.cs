/*
 * Builds and updates the NX sheet-metal model of one flex board region from the board design data.
 * The region part is created and tagged, then the board tab is built or edited from the region
 * outline sketch. Divide faces are then added along the borders with neighbouring regions, datum
 * coordinate systems are placed on them, and bends are applied from the bending lines.
 * BeginRegionApplyChanges strips the derived features when geometry or cutouts change, so the
 * Build methods recreate them. EnsureBoardFeatureExists must run before
 * BuildNeighboursDividefaces, which in turn must run before BuildDatumsCsys and BuildBendLines,
 * because each later step looks up features the earlier ones made. Bend order comes from a
 * breadth-first walk of the split-line topology that starts at the locked region.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using NXOpen;
using NXOpen.Features;
using NXOpen.Features.SheetMetal;
using NXOpen.GeometricUtilities;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20
{
    /// <summary>
    /// Exported through MEF, so the importing constructor below gets its services from the
    /// composition container.
    /// </summary>
    [Export]
    public class FlexRegionConstructor : RegionConstructor
    {
        /// <summary>
        /// Leading segment of every generated flex part name; see GetFlexPartName.
        /// </summary>
        private const string FlexPartPrefix = "FlexPart";
        /// <summary>
        /// Name given to the board tab feature once it exists or has been updated.
        /// </summary>
        private const string FeatureName = "BoardOutline";
        private readonly BendingLineSorter bendingLineSorter;
        /// <summary>
        /// Tolerance passed to the 2D unitize call in FindClosestGeometry.
        /// </summary>
        private const double UnitVectorTolerance = 1e-6;
        /// <summary>
        /// A planar face counts as facing up only when the Z component of its direction exceeds 1 -
        /// 1e-9, that is, when it is essentially +Z.
        /// </summary>
        private const double UpVectorTolerance = 1e-9;
        private const double MoveDistanceTolerance = 1e-9;
        /// <summary>
        /// Base offset that is scaled by the part's metric factor and converted to board units,
        /// then used to push divide-face sketches slightly past the border.
        /// </summary>
        private const double OffsetDistance = 0.01;
        private readonly ISketchSmartModificationService sketchSmartModificationService;
        private readonly TransformService transformService;

        [ImportingConstructor]
        public FlexRegionConstructor(HostingService hostingService, LocalPartFactory newFileFactory, HoleAppender holeAppender, CutoutAppender cutoutAppender, KeepoutAppender keepoutAppender, IMeasurementUnitsService measurementUnitsService, IErrorHandlingService errorHandlingService, IDesignChangesPolicy designChangesPolicy, IBoardGeometryService boardGeometryService, BendingLineSorter bendingLineSorter, MelnotroToNXShapeConverter shapeConverter, ISketchSmartModificationService sketchSmartModificationService, TransformService transformService)
            : base(hostingService, holeAppender, cutoutAppender, keepoutAppender, measurementUnitsService, errorHandlingService, designChangesPolicy, boardGeometryService, shapeConverter)
        {
            this.bendingLineSorter = bendingLineSorter;
            this.sketchSmartModificationService = sketchSmartModificationService;
            this.transformService = transformService;
        }

        /// <summary>
        /// For example, project "P" and region "R1" give "FlexPart_R1_P".
        /// </summary>
        private string GetFlexPartName(string projectName, string regionName)
        {
            return FlexPartPrefix + "_" + regionName + "_" + projectName;
        }

        /// <summary>
        /// Creates the region part through the factory and tags it with RegionType "Flex" and its
        /// region name; a null part from the factory is returned untagged.
        /// </summary>
        public NXOpen.Part CreateRegionPart(ProjectData project, RigidFlexPartFactory partFactory, BoardRegion boardRegion)
        {
            var part = GetFlexPartName(project.ModelName, boardRegion.Name);
            var result = partFactory.CreateFlexPart(part);

            if (result != null)
            {
                result.SetParameter("Melnotro_NX_CollaborationAttribSet", "RegionType", "Flex");
                result.SetParameter("Melnotro_NX_CollaborationAttribSet", "RegionName", boardRegion.Name);
            }

            return result;
        }

        /// <summary>
        /// Runs only when the region's geometry or its cutouts changed, and then deletes the datum
        /// coordinate systems, the bends and the divide faces along with their sketches. The board
        /// tab and its outline sketch are kept, so the Build methods that follow recreate only the
        /// derived features.
        /// </summary>
        public void BeginRegionApplyChanges(FlexRegionProxy flexRegionProxy, IDesignData designData, BoardRegion boardRegion, IEnumerable<DesignChangeItem> changes)
        {
            var changeAnalyzer = new ChangeAnalyzer(designData, changes);
            var geometryChanged = changeAnalyzer.HasRegionGeometryChanges(boardRegion.Name);
            var regionCutoutChanges = changeAnalyzer.HasCutoutChangesOnRegion(BoardGeometryService, boardRegion);
            if (!geometryChanged && !regionCutoutChanges)
            {
                return;
            }

            RemoveDatumCsys(flexRegionProxy);
            RemoveBendlines(flexRegionProxy);
            RemoveDividefaces(flexRegionProxy);
        }

        /// <summary>
        /// Makes sure the region has an outline sketch and a sheet-metal tab, editing them only
        /// when the change set calls for it, and then reapplies the name, type parameter, colour
        /// and layers on every call.
        /// </summary>
        public void EnsureBoardFeatureExists(FlexRegionProxy flexRegion, IDesignData designData, BoardRegion boardRegion, IEnumerable<DesignChangeItem> changes)
        {
            var changeAnalyzer = new ChangeAnalyzer(designData, changes);
            var regionPart = flexRegion.Component.Prototype as NXOpen.Part;
            // Makes the region part the work part before any sketch or feature edit below.
            HostingService.McadSession.Parts.SetWork(regionPart);
            var sketch = flexRegion.BoardSketch;

            // When there is no sketch yet, the outline is drawn at Z 0, lifted to the bottom of
            // the region layer and hidden in the component.
            if (sketch == null)
            {
                sketch = SketchUtils.CreateEmptySketchOnPart(regionPart);

                SketchUtils.ApplyShape(sketch, ShapeConverter, boardRegion.Shape, false);

                var regionDistance = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZBottom, BoardUnitType.Mechatronic);

                SketchUtils.ModifySketchPositionZ(sketch, regionDistance);

                BlankObject(flexRegion.Component, sketch);
            }
            else if (changeAnalyzer.HasRegionShapeChanges(boardRegion.Name))
            {
                // The existing sketch is brought back to Z 0, where new shapes are drawn, before
                // its current curves are read as the previous shape; it is lifted to the layer
                // bottom again afterwards.
                SketchUtils.ModifySketchPositionZ(sketch, 0);

                var sketchFeature = sketch.Feature as NXOpen.Features.SketchFeature;
                var previousShape = ShapeConverter.ConvertSketchFeatureToShapes(sketchFeature);
                var previousComplexShape = new ComplexShape { Shapes = previousShape.ToArray() };

                var changesApplicator = new SketchChangesApplicator(sketch, transformService, MeasurementUnitsService);
                // Tries to edit the existing curves in place to match the new outline; it returns
                // false when that cannot be done.
                var isChangesApplied = sketchSmartModificationService.ModifySketch(sketch, previousComplexShape, boardRegion.Shape, changesApplicator);

                if (!isChangesApplied)
                {
                    // Fall back to reapplying the whole shape
                    SketchUtils.ApplyShape(sketch, ShapeConverter, boardRegion.Shape, false);
                }

                var regionDistance = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZBottom, BoardUnitType.Mechatronic);

                SketchUtils.ModifySketchPositionZ(sketch, regionDistance);

                BlankObject(flexRegion.Component, sketch);
            }

            // A missing tab is created with thickness equal to the layer top minus the layer
            // bottom. For example, a bottom of 0 and a top of 100 board units give a converted
            // thickness of 100 units.
            var boardFeature = flexRegion.BoardFeature;
            if (boardFeature == null)
            {
                var sheetThickness = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZTop - boardRegion.RegionLayerZBottom, BoardUnitType.Mechatronic);
                boardFeature = FeatureUtils.CreateTab(sketch, sheetThickness);
            }
            else if (changeAnalyzer.HasRegionPropertyChanges(boardRegion.Name))
            {
                var regionDistance = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZBottom, BoardUnitType.Mechatronic);
                SketchUtils.ModifySketchPositionZ(sketch, regionDistance);

                var sheetThickness = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZTop - boardRegion.RegionLayerZBottom, BoardUnitType.Mechatronic);
                var result = FeatureUtils.ModifyTabThickness(boardFeature, sheetThickness);

                if (!result)
                {
                    ErrorHandlingService.LogError($"Unable to modify region geometry for region '{ boardRegion.Name }'.", default(Exception), LogEntry.LogType.Design, LogEntry.Status.Failed, default(string), default(string), default(string));
                    return;
                }
            }

            // Reached when CreateTab could not build the tab.
            if (boardFeature == null)
            {
                ErrorHandlingService.LogError($"Unable to create region geometry for region '{flexRegion.RegionName}'.", default(Exception), LogEntry.LogType.Design, LogEntry.Status.Failed, default(string), default(string), default(string));
                return;
            }

            boardFeature.SetName(FeatureName);

            // Records the tab as the board outline feature through a string parameter on the
            // feature.
            var region_type = EnumConverter.EnumToString(BoardFeatureType.BoardOutline);

            boardFeature.SetParameter(ParamsStorage.FeatureParameterType, region_type);
            boardFeature.SetFeatureColor("Flex", boardRegion.Color);
            flexRegion.SetBoardLayers(boardRegion.Layers);
        }

        /// <summary>
        /// For each neighbouring region that has no divide face yet, builds a sketch near the
        /// shared border and divides the tab faces with it. Because existing divide faces are
        /// skipped, repeated calls only add the missing ones.
        /// </summary>
        public void BuildNeighboursDividefaces(FlexRegionProxy flexRegion, IDesignData boardData, BoardRegion boardRegion, IEnumerable<DesignChangeItem> changes)
        {
            new ChangeAnalyzer(boardData, changes);
            var part = flexRegion.Part;
            HostingService.McadSession.Parts.SetWork(part);

            var regionFeature = flexRegion.GetBoardFeature();

            var neighbours = DesignDataUtils.GetNeighboursForRegion(boardData, boardRegion.Name).ToArray();

            // Each neighbour comes with the split line it shares with this region.
            foreach (var (sl, neighbourRegionName) in neighbours)
            {
                BoardRegion neighbourRegion;
                // A neighbour name that is missing from the design data is logged and skipped.
                if (!boardData.BoardRegions.TryGetValue(neighbourRegionName, out neighbourRegion))
                {
                    ErrorHandlingService.LogWarning($"Unable to find neighbour region {neighbourRegionName} for {flexRegion.RegionName}.", LogEntry.LogType.Design, default(string), default(string), default(string));
                    continue;
                }

                if (flexRegion.GetDivideface(neighbourRegionName) != null)
                {
                    continue;
                }

                var partUnitsFactor = part.GetMetricSystemFactor();

                // 10 microns, converted from NX units
                var offsetDistanceConverted = MeasurementUnitsService.ConvertFromNXUnits(OffsetDistance * partUnitsFactor, BoardUnitType.Mechatronic);

                // Offset shape - while build feature on region we need to add some eps extension
                var shapeOffsetted = OffsetGeometricShape(neighbourRegion.Shape, (int) offsetDistanceConverted) ?? neighbourRegion.Shape;

                Sketch nxSketch = null;

                // First case: the grown neighbour outline overlaps this region, so the whole grown
                // outline becomes the dividing sketch.
                var hasIntersections = TopologyHelper.HasIntersections(shapeOffsetted, boardRegion.Shape, false);
                if (hasIntersections)
                {
                    nxSketch = SketchUtils.CreateEmptySketchOnPart(part);
                    SketchUtils.ApplyShape(nxSketch, ShapeConverter, shapeOffsetted, true);

                    var regionDistance = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZBottom, BoardUnitType.Mechatronic);
                    SketchUtils.ModifySketchPositionZ(nxSketch, regionDistance);
                }

                // Second case: the grown outline does not overlap, but the neighbour outline
                // contains every point of this region. A single segment along the split line is
                // then drawn, shifted by the offset.
                if (nxSketch == null)
                {
                    var boardRegionPoints = TopologyHelper.GetShapePoints(boardRegion.Shape, BoardGeometryService);
                    var isOtherBoardRegionIncludingNeighbour = TopologyHelper.IsAllPointsInComplexShape(neighbourRegion.Shape, boardRegionPoints, true);
                    if (isOtherBoardRegionIncludingNeighbour)
                    {
                        var x1 = sl.StartPoint.X;
                        var y1 = sl.StartPoint.Y;

                        var x2 = sl.EndPoint.X;
                        var y2 = sl.EndPoint.Y;

                        var line_len = sl.Length;

                        var mx = x2 - x1;
                        var my = y2 - y1;

                        // Negating the y difference makes (my, mx) / length the unit left normal
                        // of the line. For a line from (0,0) to (100,0) the shift is (0, d); for a
                        // line from (0,0) to (0,100) it is (-d, 0).
                        my = -my;

                        // Shift the split line perpendicular to itself by the offset distance, towards this region
                        var mx_n = (my / line_len) * offsetDistanceConverted;
                        var my_n = (mx / line_len) * offsetDistanceConverted;

                        // A side of 1 keeps the left normal when this region is the line's left
                        // region, and -1 flips the shift to the right.
                        var side = sl.LeftRegionName == boardRegion.Name ? 1 : -1;

                        mx_n *= side;
                        my_n *= side;

                        var polylineShape = new PolylineShape
                        {
                            Points = new[] { new BoardPoint((int) (x1 + mx_n), (int) (y1 + my_n), 0), new BoardPoint((int) (x2 + mx_n), (int) (y2 + my_n), 0) }
                        };

                        nxSketch = SketchUtils.CreateEmptySketchOnPart(part);
                        SketchUtils.ApplyShape(nxSketch, ShapeConverter, polylineShape, true);

                        var regionDistance = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZBottom, BoardUnitType.Mechatronic);
                        SketchUtils.ModifySketchPositionZ(nxSketch, regionDistance);
                    }
                }

                // Neither case produced a sketch, so no divide face can be made for this
                // neighbour.
                if (nxSketch == null)
                {
                    ErrorHandlingService.LogWarning($"Unable to create divideface feature on {flexRegion.RegionName} for {neighbourRegionName}", LogEntry.LogType.Design, default(string), default(string), default(string));
                    continue;
                }

                // Splits the faces of the board tab with the sketch curves.
                var divideface = FeatureUtils.DivideFace(nxSketch.Feature, regionFeature);

                if (divideface == null)
                {
                    ErrorHandlingService.LogWarning($"Unable to create divideface feature on {flexRegion.RegionName} for {neighbourRegionName}", LogEntry.LogType.Design, default(string), default(string), default(string));
                    continue;
                }

                // Records which neighbour this divide face belongs to.
                divideface.SetParameter("Melnotro_NX_CollaborationAttribSet", "ForRegion", neighbourRegionName);
                divideface.SetFeatureColor("Flex", boardRegion.Color);
            }
        }

        /// <summary>
        /// Rebuilds all bends of the region when its geometry, cutouts or bending lines changed.
        /// Old bends are removed, the model is rolled back to the last divide face, the bending
        /// lines are ordered by the sorter, and each line is sketched and bent on every face it
        /// crosses. Finally the region is unfolded and the last feature is made current.
        /// </summary>
        public void BuildBendLines(FlexRegionProxy flexRegion, IDesignData boardData, BoardRegion boardRegion, IEnumerable<DesignChangeItem> changes)
        {
            var analyzer = new ChangeAnalyzer(boardData, changes);
            var geometryChanged = analyzer.HasRegionGeometryChanges(boardRegion.Name);
            var cutoutsChanged = analyzer.HasCutoutChangesOnRegion(BoardGeometryService, boardRegion);
            var bendlinesChanged = analyzer.HasRegionBendlineChanges(boardRegion.Name);
            if (!geometryChanged && !cutoutsChanged && !bendlinesChanged)
            {
                return;
            }

            // Keeps only the bending lines that affect this region; a null bending-line list is
            // treated as empty.
            var bendingLineChanges = (boardData.BoardBendingLines ?? new List<BendingLine>()).Where(bl => bl.AffectedRegions.Contains(boardRegion.Name)).ToArray();
            // Remove all current bendlines
            RemoveBendlines(flexRegion);
            // Go back to the last divideface feature
            var divideface = flexRegion.GetDividefaces().LastOrDefault();
            if (divideface == null)
            {
                ErrorHandlingService.Logger.Warn("Unable to properly construct bendline on region '" + boardRegion.Name + "' due to missing divideface which is a prereqisute.");
            }

            // With no divide face, only the warning is logged and bends are added at whatever
            // feature is current.
            divideface?.MakeCurrentFeature();

            var part = flexRegion.Part;
            HostingService.McadSession.Parts.SetWork(part);
            // Find the split line through which this region is reached from the locked region
            var sl = BuildTopology(boardData).FirstOrDefault(r => r.Item2.Item2.Name == boardRegion.Name)?.Item2.Item1;
            if (sl == null)
            {
                ErrorHandlingService.Logger.Error("Region '" + boardRegion.Name + "'. Can't find split line to resolve order of bending lines.");
                return;
            }
            // Region points are the start points of the outline segments, passed to the sorter
            // together with the start of the entry split line.
            var regionPoints = TopologyHelper.ExtractLines(boardRegion.Shape, false).Select(l => l.StartPoint).ToList();
            var bendResults = bendingLineSorter.Sort(regionPoints, sl.StartPoint, bendingLineChanges);
            foreach (var res in bendResults)
            {
                var bl = res.Line;
                // A bend on the LEFT side keeps the start of the geometry fixed; any other side
                // keeps the end fixed.
                var fixedSide = res.Side == BendingLineSorter.BendingSide.LEFT ? BendBuilder.FixedSideOptions.GeometryStart : BendBuilder.FixedSideOptions.GeometryEnd;

                var nxSketch = SketchUtils.CreateEmptySketchOnPart(part);
                SketchUtils.ApplyShape(nxSketch, ShapeConverter, new PolylineShape { Points = new BoardPoint[] { bl.StartPoint, bl.EndPoint } }, false);

                var regionDistance = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZBottom, BoardUnitType.Mechatronic);
                SketchUtils.ModifySketchPositionZ(nxSketch, regionDistance);
                BlankObject(flexRegion.Component, nxSketch);

                var bendingRadius = MeasurementUnitsService.ConvertToNXUnits(bl.Radius, BoardUnitType.Mechatronic);
                var angle = bl.Angle;

                // One bend is created for each returned face, so a line crossing faces in several
                // bodies gives several bends.
                var possibleValuesToCreateBendLine = FindFacesAffectedByBendLine(flexRegion, bl);

                foreach (var face in possibleValuesToCreateBendLine)
                {
                    var bending = FeatureUtils.CreateBending(nxSketch, face, fixedSide, angle, bendingRadius);
                    if (bending != null)
                    {
                        bending.SetFeatureColor("Flex", boardRegion.Color);
                    }
                }
            }

            // After unfolding, the last feature in the part is made current so that later features
            // are added at the end of the tree.
            flexRegion.Unfold();

            var featuresCollection = ((BasePart)flexRegion.Part).Features;
            var unfoldFeature = featuresCollection.ToArray().LastOrDefault();
            unfoldFeature?.MakeCurrentFeature();
        }

        /// <summary>
        /// Returns the up-facing planar faces of the part's divide features whose edge endpoints
        /// lie on both sides of the infinite line through the bending line. The faces are mapped to
        /// the component occurrence, keeping one face per body.
        /// </summary>
        private IEnumerable<Face> FindFacesAffectedByBendLine(FlexRegionProxy flexRegion, BendingLine bendingLine)
        {
            var divefaces = flexRegion.Part.Features.OfType<NXOpen.Features.Divideface>();
            var divefacesFaces = divefaces.SelectMany(b => ((NXOpen.Features.Feature)b).GetFaces()) // get faces from divideface features
                .ToArray();
            var bendlineStartPoint = MeasurementUnitsService.ConvertToNXUnits(bendingLine.StartPoint);
            var bendlineEndPoint = MeasurementUnitsService.ConvertToNXUnits(bendingLine.EndPoint);

            var possibleValuesToCreateBendLine = divefacesFaces.Where(face => face.SolidFaceType == Face.FaceType.Planar).Select(face => new { face, direction = flexRegion.Part.Directions.CreateDirection(face, Sense.Forward, SmartObject.UpdateOption.WithinModeling) }) // create direction
                                                    .Where(data => data.direction.Vector.Z > (1.0 - UpVectorTolerance)).Select(data => data.face).ToArray();

            var mslToNPL = new List<Face>();
            foreach (var face in possibleValuesToCreateBendLine)
            {
                // Collects only the start and end locations of each edge of the face.
                var edges = face.GetEdges().SelectMany(e => e.GetLocations()).Where(l => l.Type == CurveLocationType.Start || l.Type == CurveLocationType.End).Select(l => l.Location).ToArray();

                var v1x = bendlineEndPoint.X - bendlineStartPoint.X;
                var v1y = bendlineEndPoint.Y - bendlineStartPoint.Y;
                // (v2x, v2y) is the left normal of the line. For a line from (0,0) to (10,0) it is
                // (0,10), so the value is 10·y: positive above the line and negative below it.
                var v2x = -v1y;
                var v2y = v1x;

                var hasLeft = false;
                var hasRight = false;
                foreach (var point in edges)
                {
                    var value = v2x * (point.X - bendlineStartPoint.X) + v2y * (point.Y - bendlineStartPoint.Y);

                    hasLeft |= value > 0;
                    hasRight |= value < 0;
                }

                if (hasLeft && hasRight)
                {
                    // The face is mapped to its occurrence in the region component; results that
                    // are not faces are dropped.
                    var nxFace = flexRegion.Component.FindOccurrence(face) as Face;
                    if (nxFace != null)
                    {
                        mslToNPL.Add(nxFace);
                    }
                }
            }

            // When one body has several crossing faces, only the first one found is kept.
            mslToNPL = mslToNPL.GroupBy(f => f.GetBody()).Select(f => f.First()).ToList(); // Remove multiple entries in the same body
            return mslToNPL;
        }

        /// <summary>
        /// For each neighbour that has a divide face but no datum coordinate system yet, places a
        /// datum coordinate system on the up-facing face of that divide face nearest the split line
        /// and tags it with the neighbour's name. It then hides the region's default datum and the
        /// ones just created.
        /// </summary>
        public void BuildDatumsCsys(FlexRegionProxy flexRegion, IDesignData boardData, BoardRegion boardRegion)
        {
            var part = flexRegion.Part;
            HostingService.McadSession.Parts.SetWork(part);

            var neighbours = DesignDataUtils.GetNeighboursForRegion(boardData, flexRegion.RegionName).ToArray();

            var csyses = new List<DatumCsys>();
            foreach (var(splitChunk, neighbouName) in neighbours)
            {
                if (flexRegion.GetDatumCsys(neighbouName) != null)
                {
                    continue;
                }

                var startPoint = splitChunk.StartPoint;
                var endPoint = splitChunk.EndPoint;

                var divideFeature = flexRegion.GetDivideface(neighbouName);
                // Datums depend on the divide face, so BuildNeighboursDividefaces has to have run
                // first.
                if (divideFeature == null)
                {
                    ErrorHandlingService.Logger.Warn($"Unable to find divideface feature between {flexRegion.RegionName} and {neighbouName}.");
                    continue;
                }

                // The split-line end points are converted to NX units so they compare with model
                // geometry.
                var n1 = MeasurementUnitsService.ConvertToNXUnits(startPoint);
                var n2 = MeasurementUnitsService.ConvertToNXUnits(endPoint);

                // Find closest to the line that lies inside the divide feature
                var (face, closestEdge) = FindClosestGeometry(divideFeature, n1, n2);

                if (face == null || closestEdge == null)
                {
                    ErrorHandlingService.Logger.Warn($"Unable to find UP face closest to {n1} on {flexRegion.RegionName} region");
                    continue;
                }

                var createdDatum = CreateDatumCsys(face, closestEdge, n1);

                if (createdDatum == null)
                {
                    ErrorHandlingService.Logger.Warn($"Unable to create datum csys near {n1} on {flexRegion.RegionName} region");
                    continue;
                }

                createdDatum.SetParameter("Melnotro_NX_CollaborationAttribSet", "ForRegion", neighbouName);
                csyses.Add(createdDatum);
            }

            var defaultCsys = flexRegion.GetDefaultDatumCsys();
            BlankFeature(flexRegion.Component, defaultCsys);

            foreach (var csys in csyses)
            {
                BlankFeature(flexRegion.Component, csys);
            }
        }

        /// <summary>
        /// Builds a datum coordinate system whose XY plane lies on the face, with its X axis along
        /// the edge direction and its origin at the edge point at parameter 0. It returns null when
        /// the face or edge is missing.
        /// </summary>
        private DatumCsys CreateDatumCsys(Face face, NXOpen.Edge edge, Point3d pt)
        {
            if (face == null || edge == null)
            {
                return null;
            }

            var part = face.OwningPart as Part;

            // Crate the csys that is compatible with bending
            var dplaneOrigin = new Point3d(0.0, 0.0, 0.0);
            var dplaneNormal = new Vector3d(0.0, 0.0, 1.0);

            // The initial origin and normal are replaced once the plane is made coincident with
            // the face and evaluated.
            var datumPlane = part.Planes.CreatePlane(dplaneOrigin, dplaneNormal, SmartObject.UpdateOption.WithinModeling);
            datumPlane.SetMethod(PlaneTypes.MethodType.Coincident);
            NXObject[] planeGeometry = new Face[] { face };
            datumPlane.SetGeometry(planeGeometry);
            datumPlane.Evaluate();
            var direction = part.Directions.CreateDirection(edge, Sense.Forward, SmartObject.UpdateOption.WithinModeling);
            var dirtscala = part.Scalars.CreateScalar(0.0, Scalar.DimensionalityType.None, SmartObject.UpdateOption.WithinModeling);
            var dirptsuk = part.Points.CreatePoint(edge, dirtscala, SmartObject.UpdateOption.WithinModeling);
            var correspondingTransform = part.Xforms.CreateXformByPlaneXDirPoint(datumPlane, direction, dirptsuk, SmartObject.UpdateOption.WithinModeling, 1.0, false, false);

            var flexToolCsys = part.CoordinateSystems.CreateCoordinateSystem(correspondingTransform, SmartObject.UpdateOption.WithinModeling);

            var createdDatum = FeatureUtils.CreateDatumCsys(flexToolCsys);

            return createdDatum;
        }

        /// <summary>
        /// Picks the up-facing planar face and edge of the feature whose infinite line passes
        /// nearest the midpoint of the segment from point1 to point2, measured in XY. It returns
        /// two nulls when no edge qualifies. On ties the first edge found is kept, because the
        /// comparison is strict.
        /// </summary>
        private (Face face, NXOpen.Edge edge) FindClosestGeometry(NXOpen.Features.Feature feature, Point3d point1, Point3d point2)
        {
            var ufs = NXOpen.UF.UFSession.GetUFSession();
            var core = HostingService.McadSession.MathUtils;

            // Length tolerance converted from millimetres to the units of the owning part.
            var tolerance = Precision.LengthToleranceMM * feature.OwningPart.GetMetricSystemFactor();

            var upFaces = feature.GetFaces().Where(face => face.SolidFaceType == Face.FaceType.Planar).Select(face => new { face, direction = feature.OwningPart.Directions.CreateDirection(face, Sense.Forward, SmartObject.UpdateOption.WithinModeling) }) // create direction
                  .Where(data => data.direction.Vector.Z > (1.0 - UpVectorTolerance)).Select(data => data.face);

            var middle_pt_x = 0.5 * (point1.X + point2.X);
            var middle_pt_y = 0.5 * (point1.Y + point2.Y);
            var closestDistance = double.MaxValue;
            Face closestFace = null;
            NXOpen.Edge closestEdge = null;

            foreach (var face in upFaces)
            {
                foreach (var edge in face.GetEdges())
                {
                    edge.GetVertices(out var ep1, out var ep2);

                    var center_pt_x = 0.5 * (ep1.X + ep2.X);
                    var center_pt_y = 0.5 * (ep1.Y + ep2.Y);

                    // This is the edge direction rotated by 90 degrees, so after unitizing, the
                    // dot product with a point offset gives the perpendicular distance to the
                    // edge's line.
                    var vec_edge = new double[] { -(ep2.Y - ep1.Y), ep2.X - ep1.X };

                    ufs.Vec2.Mag(vec_edge, out var len_vec_edge);

                    // Edges shorter than the tolerance are skipped before unitizing, since their
                    // direction is not defined.
                    if (len_vec_edge < tolerance)
                    {
                        continue; // skip small edges
                    }

                    ufs.Vec2.Unitize(vec_edge, UnitVectorTolerance, out _, vec_edge);

                    var pnt_vec = new double[] { middle_pt_x - center_pt_x, middle_pt_y - center_pt_y };
                    // Example: an edge from (0,0) to (10,0) has unit normal (0,1). A segment
                    // midpoint of (5,3) minus the edge centre (5,0) gives (0,3), so the distance
                    // is 3.
                    ufs.Vec2.Dot(pnt_vec, vec_edge, out var pte_vec_dot);

                    if (Math.Abs(pte_vec_dot) < closestDistance)
                    {
                        closestDistance = Math.Abs(pte_vec_dot);
                        closestFace = face;
                        closestEdge = edge;
                    }
                }
            }

            return (closestFace, closestEdge);
        }

        /// <summary>
        /// Builds region adjacency from the split lines and walks it breadth-first from the first
        /// region locked in 3D. For every region at the moment it is first reached, it yields the
        /// region it came from together with the split line and the region reached. As an iterator
        /// it runs only when enumerated, and with no locked region it logs an error and yields
        /// nothing.
        /// </summary>
        private IEnumerable<Tuple<BoardRegion, Tuple<SplitLine, BoardRegion>>> BuildTopology(IDesignData designData)
        {
            var regions = designData.BoardRegions.Values.ToArray();
            var regionMap = designData.BoardRegions;

            var topologyMap = new Dictionary<BoardRegion, List<Tuple<SplitLine, BoardRegion>>>();
            foreach (var region in regions)
            {
                topologyMap[region] = new List<Tuple<SplitLine, BoardRegion>>();
            }

            foreach (var line in designData.BoardSplitLines)
            {
                // A name that is not found leaves the region null, and that line is then skipped.
                regionMap.TryGetValue(line.LeftRegionName, out var leftRegion);
                regionMap.TryGetValue(line.RightRegionName, out var rightRegion);

                if (leftRegion == null || rightRegion == null)
                {
                    // Exclude no internal lines
                    continue;
                }

                // Adjacency is stored in both directions so the walk can cross a line from either
                // side.
                topologyMap[leftRegion].Add(new Tuple<SplitLine, BoardRegion>(line, rightRegion));
                topologyMap[rightRegion].Add(new Tuple<SplitLine, BoardRegion>(line, leftRegion));
            }

            var visitedRegions = new HashSet<BoardRegion>();
            var regionsToProcess = new Queue<BoardRegion>();

            var lockedRegion = regions.FirstOrDefault(r => r.IsLocked3d);
            if (lockedRegion != null)
            {
                regionsToProcess.Enqueue(lockedRegion);
                visitedRegions.Add(lockedRegion);
            }
            else
            {
                ErrorHandlingService.Logger.Error("No locked region");
            }

            while (regionsToProcess.Count > 0)
            {
                var region = regionsToProcess.Dequeue();
                if (topologyMap.TryGetValue(region, out var regionLines))
                {
                    foreach (var neighbourRegion in regionLines)
                    {
                        // HashSet.Add returns false for a region already seen, so each region is
                        // yielded once, through the first line that reaches it.
                        if (visitedRegions.Add(neighbourRegion.Item2))
                        {
                            yield return new Tuple<BoardRegion, Tuple<SplitLine, BoardRegion>>(region, neighbourRegion);

                            regionsToProcess.Enqueue(neighbourRegion.Item2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every bend of the region together with the last sketch parent of each bend;
        /// Distinct keeps a shared sketch from appearing twice in the delete call.
        /// </summary>
        private void RemoveBendlines(FlexRegionProxy flexRegionProxy)
        {
            // Find bendlines
            var bends = flexRegionProxy.GetBends();

            // Find sketches for these bendlines
            var sketches = bends
                .Select(b => b.GetParents().LastOrDefault(f => f is SketchFeature))
                .Where(sf => sf != null)
                .Distinct();

            // Remove bends together with their sketches
            bends.Concat<NXOpen.Features.Feature>(sketches).ToArray().Delete();
        }

        /// <summary>
        /// Deletes every divide face of the region together with its last sketch parent, in a
        /// single delete call.
        /// </summary>
        private void RemoveDividefaces(FlexRegionProxy flexRegionProxy)
        {
            // Find dividefaces
            var dividefaces = flexRegionProxy.GetDividefaces();

            // Find sketches for these dividefaces
            var sketches = dividefaces
                .Select(b => b.GetParents().LastOrDefault(f => f is SketchFeature))
                .Where(sf => sf != null)
                .Distinct();

            // Remove dividefaces together with their sketches
            dividefaces.Concat<NXOpen.Features.Feature>(sketches).ToArray().Delete();
        }

        /// <summary>
        /// Deletes all datum coordinate systems returned for the region in a single call.
        /// </summary>
        private void RemoveDatumCsys(FlexRegionProxy flexRegionProxy)
        {
            var csyses = flexRegionProxy.GetRegionDatums().ToArray();
            csyses.Delete();
        }
    }
}
