/*
 * Rebuilds the copper geometry of a circuit board inside an NX assembly after a set of design
 * changes. The constructor sorts the changes into added, removed and hole-shape lists and derives
 * two flags, inter-layer and silkscreen, that gate the later work. ProcessCopperLayers is the
 * entry point. It removes the copper layer components and recreates parts for each copper
 * collaboration layer from the layer's SVG regions by sketching, extruding, positioning and
 * tagging them. It then rebuilds the plated-hole and via parts and subtracts the via holes from
 * the board body. The NX session's work part is switched throughout, and each creating method
 * draws into whatever part it has just made the work part.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin;
using LinearAlgebra.Matricies;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Features;
using NXOpen.GeometricUtilities;
using NXOpen.UF;
using BooleanOperation = NXOpen.GeometricUtilities.BooleanOperation;


namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    /// <summary>
    /// Holds the change lists and flags computed once in the constructor. Every later decision
    /// about what to rebuild reads them, so an instance reflects exactly one set of changes.
    /// </summary>
    class CopperLayersWorkshop
    {
        /// <summary>
        /// Relative tolerance passed to GetFlattenedPathGeometry in HasInvalidShapes. A smaller
        /// value gives more polyline points per curve.
        /// </summary>
        private const double FlattenedPathGeometryTolerance = 0.0001;
        /// <summary>
        /// Default threshold for TooClose: two points count as the same only when both their X and
        /// their Y differ by less than this.
        /// </summary>
        private const double CloseEpsilon = 0.0000001;
        /// <summary>
        /// Opacity used instead of a model opacity that equals 1 within double.Epsilon, so a fully
        /// opaque setting still yields some translucency.
        /// </summary>
        private const double DefaultSolderOpacity = 0.8;
        /// <summary>
        /// Scale for NX translucency, which is computed as (1 − opacity) × 100; for example,
        /// opacity 0.5 becomes translucency 50.
        /// </summary>
        private const int MaxOpacityKoeficient = 100;

        /// <summary>
        /// Copper model and copper layer changes of any type except Delete, so additions and
        /// modifications both land here. IsChangedLayer matches layers against this list.
        /// </summary>
        private readonly List<DesignChangeItem> addedLayerItems;
        /// <summary>
        /// Copper model and copper layer changes of any type except Add. A non-empty list forces
        /// updateInterLayerGeometry.
        /// </summary>
        private readonly List<DesignChangeItem> removedLayerItems;
        /// <summary>
        /// Hole changes of type ShapeChanged. A non-empty list makes ProcessCopperLayers rebuild
        /// the inter-layer geometry even when nothing else changed.
        /// </summary>
        private readonly List<DesignChangeItem> holesShapeChangesItems;
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly MelnotroToNXShapeConverter shapeConverter;
        private readonly HostingService hostingService;
        /// <summary>
        /// True when the board thickness changed or any copper model or layer changed. It triggers
        /// both the layer rebuild and the inter-layer rebuild.
        /// </summary>
        private readonly bool updateInterLayerGeometry;
        /// <summary>
        /// True when the change set holds any silkscreen layer change. It triggers the layer
        /// rebuild but not, by itself, the inter-layer rebuild.
        /// </summary>
        private readonly bool isSilkscreenChanged;
        private readonly IBoardGeometryService boardGeometryService;
        private readonly IDocumentService documentService;
        private readonly ProjectData project;
        private readonly UiProgressData progressData;
        private readonly bool isDeviceContext;
        /// <summary>
        /// The session whose work part every creating method switches. Those methods read
        /// nxsession.Parts.Work right after switching, so the order of SetWork calls decides where
        /// geometry goes.
        /// </summary>
        private NXOpen.Session nxsession;
        private TransformService transformService;

        /// <summary>
        /// Classifies the change set once: the three item lists and both flags are computed here
        /// and never updated afterwards. Of the two measurement-unit services, the one named
        /// measurementUnitsService is handed to the shape converter and stored.
        /// </summary>
        public CopperLayersWorkshop(ProjectData project, IList<DesignChangeItemsViewModel> changes, IMeasurementUnitsService measurmentUnitService,
                                    IBoardGeometryService boardGeometryService, TransformService transformService, UiProgressData progressData, NXOpen.Session nxsession,
                                    IErrorHandlingService errorHandlingService, IMeasurementUnitsService measurementUnitsService, HostingService hostingService,
                                    IDocumentService documentService, bool isDeviceContext)
        {
            this.addedLayerItems = FindAddedCoppers(changes);
            this.removedLayerItems = FindRemovedCoppers(changes);
            this.holesShapeChangesItems = FindHolesChangesItems(changes);
            // Thickness is searched across the flattened changes of every view model. For example,
            // one ModifyProperties item whose outline details contain "Thickness" sets the flag
            // even when no copper changed.
            this.updateInterLayerGeometry = FindBoardThicknessChange(changes.SelectMany(c => c.Changes).ToList()) ||
                                            addedLayerItems.Any() ||
                                            removedLayerItems.Any();
            this.isSilkscreenChanged = Design.DesignChangeItemUtils.GetSilkscreenLayerChanges(changes.SelectMany(c => c.Changes)).Any();
            this.progressData = progressData;
            this.project = project;
            this.nxsession = nxsession;
            // Curves go into sketches with no inferred constraints, so the converter places them
            // exactly as drawn.
            shapeConverter = new MelnotroToNXShapeConverter(transformService, measurementUnitsService, errorHandlingService)
            {
                ConstraintOption = NXOpen.Sketch.InferConstraintsOption.InferNoConstraints
            };
            this.measurementUnitsService = measurementUnitsService;
            this.transformService = transformService;
            this.hostingService = hostingService;
            this.boardGeometryService = boardGeometryService;
            this.documentService = documentService;
            this.isDeviceContext = isDeviceContext;
        }

        /// <summary>
        /// Only ModifyProperties items are checked, and a match on "Thickness" in
        /// BoardOutlineChangeDetails is enough to return true.
        /// </summary>
        private bool FindBoardThicknessChange(IList<DesignChangeItem> changes)
        {
            return changes.Where(x => x.ChangeType == DataChangeType.ModifyProperties).Any(c => c.BoardOutlineChangeDetails.Contains("Thickness"));
        }

        /// <summary>
        /// Collects, across all view models, copper model and copper layer items whose change type
        /// is anything but Delete. The result feeds IsChangedLayer and the inter-layer flag.
        /// </summary>
        private List<DesignChangeItem> FindAddedCoppers(IList<DesignChangeItemsViewModel> changes)
        {
            List<DesignChangeItem> addedChanges = new List<DesignChangeItem>();
            foreach (var changesViewModel in changes)
            {
                IEnumerable<DesignChangeItem> collaborationCopperChanges = changesViewModel.Changes.Where(x =>
                    x.ChangeType != DataChangeType.Delete && (x.ObjectType == DataChangeObjectType.CopperModel ||
                     x.ObjectType == DataChangeObjectType.CopperLayer));
                addedChanges.AddRange(collaborationCopperChanges);
            }
            return addedChanges;
        }

        /// <summary>
        /// Same filter as FindAddedCoppers, but with Add excluded instead of Delete, so a modified
        /// layer appears in both lists. Here only whether the list is empty matters, through
        /// updateInterLayerGeometry and RemoveCopperGeometryLayers.
        /// </summary>
        private List<DesignChangeItem> FindRemovedCoppers(IList<DesignChangeItemsViewModel> changes)
        {
            List<DesignChangeItem> removedChanges = new List<DesignChangeItem>();
            foreach (var changesViewModel in changes)
            {
                IEnumerable<DesignChangeItem> collaborationCopperChanges = changesViewModel.Changes.Where(x =>
                    x.ChangeType != DataChangeType.Add && (x.ObjectType == DataChangeObjectType.CopperModel ||
                                                           x.ObjectType == DataChangeObjectType.CopperLayer));
                removedChanges.AddRange(collaborationCopperChanges);
            }
            return removedChanges;
        }

        /// <summary>
        /// Keeps only ShapeChanged items on holes; other kinds of hole change don't trigger the
        /// inter-layer rebuild by themselves.
        /// </summary>
        private List<DesignChangeItem> FindHolesChangesItems(IList<DesignChangeItemsViewModel> changes)
        {
            List<DesignChangeItem> removedChanges = new List<DesignChangeItem>();
            foreach (var changesViewModel in changes)
            {
                IEnumerable<DesignChangeItem> collaborationCopperChanges = changesViewModel.Changes.Where(x =>
                    x.ChangeType == DataChangeType.ShapeChanged && x.ObjectType == DataChangeObjectType.Hole);
                removedChanges.AddRange(collaborationCopperChanges);
            }
            return removedChanges;
        }

        /// <summary>
        /// Makes one circle per via, centred on its location and sized to its hole diameter; unlike
        /// GetViasHoles, vias with a zero hole diameter are kept. The circles become extra sketch
        /// curves that CreateSketchFromGeometryDrawings adds only where they fall inside a region.
        /// </summary>
        private List<GeometricShape> GetViasCircleShapes(IEnumerable<BoardVia> vias)
        {
            List<GeometricShape> shapes = new List<GeometricShape>();
            foreach (var via in vias)
            {
                shapes.Add(new CircleShape()
                {
                    Center = via.Location,
                    Diameter = via.HoleDiameter
                });
            }

            return shapes;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a change matches either by model display name
        /// on a CopperModel item or by layer name on a CopperLayer item. Either flag makes the
        /// result true for every layer. AddCopperGeometryLayer runs only when one flag is set, so
        /// on that path every SVG layer counts as changed.
        /// </summary>
        private bool IsChangedLayer(BoardCopperLayer layer, Board3dBodyModelData layerModel, List<DesignChangeItem> changedItems)
        {
            return changedItems.FirstOrDefault(x => x.ObjectDesignator == layerModel.ModelDisplayName && x.ObjectType == DataChangeObjectType.CopperModel ||
                                                      x.ObjectDesignator == layer.Name && x.ObjectType == DataChangeObjectType.CopperLayer)  != null
                   || updateInterLayerGeometry
                   || isSilkscreenChanged;
        }

        /// <summary>
        /// Returns a model only for an SVG-type model of a changed layer. A null layer or model,
        /// any other model type, or an unchanged layer all give null, which AddCopperGeometryLayer
        /// treats as nothing to draw.
        /// </summary>
        private ISVGModel RetrieveSvgModelFromLayer(BoardCopperLayer layer, Board3dBodyModelData layerModel, bool splitIntersectsBounds, IErrorHandlingService errorHandlingService)
        {
            if (layer == null || layerModel == null || BoardBodyModelType.SVG != layerModel.ModelType())
            {
                return null;
            }

            if (IsChangedLayer(layer, layerModel, addedLayerItems))
            {
                return SVGModelFactory.LoadSVGModel(layerModel.ModelFilePath, splitIntersectsBounds, errorHandlingService);
            }

            return null;
        }

        /// <summary>
        /// Turns one WPF path figure into board shapes, truncating every coordinate to int.
        /// segmentStartPoint carries the end of the last emitted shape into the next segment, so a
        /// skipped segment doesn't move it.
        /// </summary>
        private List<GeometricShape> ConvertPathFigureToGeometricShapes(PathFigure figure)
        {
            if (figure == null)
                return new List<GeometricShape>();

            List<GeometricShape> shapes = new List<GeometricShape>();

            // Check if the figure is a circle. In other cases it is a sequence of arcs.
            if (figure.Segments.Count == 2 &&
               figure.Segments[0] is ArcSegment arcSegment &&
               figure.Segments[1] is ArcSegment arcSegment1 &&
               figure.StartPoint == arcSegment1.Point)
            {
                // The center is the midpoint of the start point and the first arc's end, which are
                // the two ends of a diameter; the int cast is applied to the sum before the
                // integer division. For example, start (0, 0), arc end (200, 0) and arc width 100
                // give center (100, 0) and diameter 200.
                BoardPoint center = new BoardPoint((int) (figure.StartPoint.X + arcSegment.Point.X) / 2, (int) (figure.StartPoint.Y + arcSegment.Point.Y) / 2, 0);
                CircleShape circle = new CircleShape()
                {
                    Center = center,
                    Diameter = (int) arcSegment.Size.Width * 2,
                };
                shapes.Add(circle);
            }
            else
            {
                // Process each segment.
                BoardPoint segmentStartPoint = new BoardPoint((int) figure.StartPoint.X, (int) figure.StartPoint.Y, 0);
                foreach (var segment in figure.Segments)
                {
                    if (segment is ArcSegment arc)
                    {
                        // The arc takes its radius from Size.Height and its direction from the
                        // sweep. The next segment starts at the arc shape's end point rather than
                        // at the raw SVG point.
                        var shape = new DoubleArc(segmentStartPoint, new BoardPoint((int) arc.Point.X, (int) arc.Point.Y, 0), arc.Size.Height,
                            arc.IsLargeArc, arc.SweepDirection == SweepDirection.Counterclockwise).ToArcShape();

                        segmentStartPoint = shape.EndPoint;

                        shapes.Add(shape);
                    }
                    else if (segment is PolyLineSegment polyLineSegment)
                    {
                        // Distinct removes repeats only among the segment's own points. The start
                        // point is prepended separately, so it may still appear again in the list.
                        var polyline = new List<BoardPoint>() { segmentStartPoint };
                        polyline.AddRange(polyLineSegment.Points.Select(pt => new BoardPoint((int) pt.X, (int) pt.Y, 0)).Distinct());
                        // A polyline needs at least two points, and a two-point polyline whose
                        // ends lie within ADLinearTolerance is dropped as zero length, leaving the
                        // start point unchanged.
                        if (polyline.Count >= 2 && !(polyline.Count == 2 && MathUtilities.AreClose(polyline.First(), polyline.Last(), Precision.ADLinearTolerance)))
                        {
                            var polylineShape = new PolylineShape() { Points = polyline.ToArray() };
                            segmentStartPoint = polylineShape.Points.Last();
                            shapes.Add(polylineShape);
                        }
                    }
                    else if (segment is LineSegment lineSegment)
                    {
                        // A line segment becomes a two-point polyline; one shorter than
                        // ADLinearTolerance is skipped and the start point stays where it was.
                        var pt = new BoardPoint((int) lineSegment.Point.X, (int) lineSegment.Point.Y, 0);
                        if (!MathUtilities.AreClose(segmentStartPoint, pt, Precision.ADLinearTolerance))
                        {
                            var polylineShape = new PolylineShape()
                            {
                                Points = new[] { segmentStartPoint, pt }
                            };
                            segmentStartPoint = polylineShape.Points.Last();
                            shapes.Add(polylineShape);
                        }
                    }
                    else
                    {
                        // Other segment types, such as Bezier segments, are logged and produce no
                        // shape; the following segment still starts at the previous end.
                        MechatronicAddIn.ErrorHandlingService.Logger.Warn("Unsupported segment type in svg model!");
                    }
                }
            }

            return shapes;
        }

        /// <summary>
        /// Tests each axis separately rather than the distance. For example, (0, 0) and
        /// (0.00000009, 0.00000009) are too close, while a difference of exactly the tolerance on
        /// either axis is not.
        /// </summary>
        private bool TooClose(System.Windows.Point p1, System.Windows.Point p2, double tolerance = CloseEpsilon)
        {
            var dx = Math.Abs(p2.X - p1.X);
            var dy = Math.Abs(p2.Y - p1.Y);

            if (dx < tolerance && dy < tolerance)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Flattens the path so that curves become polylines, rebuilds each figure as polyline
        /// shapes, and returns true as soon as one figure's outline intersects itself. A figure
        /// that yields no shapes is not checked. CreateSketchFromGeometryDrawing drops the whole
        /// region when this returns true.
        /// </summary>
        private bool HasInvalidShapes(PathGeometry path)
        {
            var geomteryShapes = new List<GeometricShape>();
            var tempShape = new ComplexShape();

            PathGeometry flattenedPath = path.GetFlattenedPathGeometry(FlattenedPathGeometryTolerance, ToleranceType.Relative);

            foreach (PathFigure figure in flattenedPath.Figures)
            {
                var flPrev = figure.StartPoint;
                foreach (var segment in figure.Segments)
                {
                    if (segment is PolyLineSegment poly)
                    {
                        // The polyline starts at its own first point, not at flPrev, so a gap
                        // between the previous segment's end and this polyline is not bridged.
                        var flCurrent = poly.Points.First();
                        var pts = new List<BoardPoint>() { new BoardPoint((int) flCurrent.X, (int) flCurrent.Y, 0) };
                        for (int i = 1; i < poly.Points.Count; i++)
                        {
                            flPrev = flCurrent;

                            // Points within CloseEpsilon of the last kept point are skipped, and
                            // flPrev stays on the last kept point, so a following LineSegment
                            // starts from there.
                            if (TooClose(flCurrent, poly.Points[i], CloseEpsilon))
                                continue;

                            flCurrent = poly.Points[i];

                            pts.Add(new BoardPoint((int) flCurrent.X, (int) flCurrent.Y, 0));
                        }
                        geomteryShapes.Add(new PolylineShape() { Points = pts.ToArray() });
                    }
                    else if (segment is LineSegment line)
                    {
                        var pts = new List<BoardPoint>();

                        // A line runs from the previous end to its own point. flPrev advances even
                        // when the line is skipped as too short, so the next line starts at the
                        // skipped point.
                        var p1 = flPrev;
                        var p2 = line.Point;

                        flPrev = p2;

                        if (TooClose(p1, p2, CloseEpsilon))
                            continue;

                        pts.Add(new BoardPoint((int) p1.X, (int) p1.Y, 0));
                        pts.Add(new BoardPoint((int) p2.X, (int) p2.Y, 0));
                        geomteryShapes.Add(new PolylineShape() { Points = pts.ToArray() });
                    }
                }

                // We check self-intersection for each figure
                if (geomteryShapes.Any())
                {
                    // The list is cleared after each figure, so the self-intersection test sees
                    // one figure at a time and overlaps between different figures are not
                    // reported.
                    tempShape.Shapes = geomteryShapes.ToArray();
                    geomteryShapes.Clear();
                    if (BoardCutoutExtension.HasSelfIntersections(tempShape, out _, false))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns no shapes for non-path geometry or for paths with a self-intersecting figure.
        /// Otherwise each figure becomes one complex shape drawn into the sketch, and all their
        /// shapes are returned for the inside test in CreateSketchFromGeometryDrawings.
        /// </summary>
        private List<GeometricShape> CreateSketchFromGeometryDrawing(GeometryDrawing region, ref NXOpen.Sketch sketch)
        {
            List<GeometricShape> shapes = new List<GeometricShape>();

            if (!(region.Geometry is PathGeometry path) || HasInvalidShapes(path))
                return shapes;

            foreach (var figure in path.Figures)
            {
                var complexShape = new ComplexShape() { Shapes = ConvertPathFigureToGeometricShapes(figure).ToArray() };
                shapes.AddRange(complexShape.Shapes);
                // The sketch is passed by ref, so the same sketch collects every figure of every
                // region in the group.
                shapeConverter.CreateSketchFromShape(complexShape, ref sketch, false);
            }

            return shapes;
        }

        /// <summary>
        /// Draws all regions of one group into a single sketch, then adds each extra shape, such as
        /// a via circle, only if one of its points lies inside some drawn shape. Regions that
        /// produced no shapes take no part in that test.
        /// </summary>
        public void CreateSketchFromGeometryDrawings(List<GeometryDrawing> regions, List<GeometricShape> additionalShapes, ref NXOpen.Sketch sketch)
        {
            var allPartShapes = new List<List<GeometricShape>>();
            foreach (var region in regions)
            {
                var shapes = CreateSketchFromGeometryDrawing(region, ref sketch);
                if(shapes.Any())
                    allPartShapes.Add(shapes);
            }

            // Add shapes that are inside other shapes
            foreach (var shape in additionalShapes)
            {
                bool isInside = false;
                // The points come from TopologyHelper.GetShapePoints for this shape alone. The
                // inside test then runs against each drawn shape singly, not against a region as a
                // whole.
                var points = TopologyHelper.GetShapePoints(new ComplexShape() { Shapes = new List<GeometricShape>() { shape }.ToArray() }, boardGeometryService);
                foreach (var part in allPartShapes)
                {
                    foreach (var s in part)
                    {
                        if (TopologyHelper.IsAnyPointInComplexShape(new ComplexShape() {Shapes = new List<GeometricShape>(){s}.ToArray()}, points, false))
                        {
                            isInside = true;
                            break;
                        }
                    }
                    if (isInside)
                        break;
                }
                // A shape with no point inside any drawn shape is left out of the sketch entirely.
                if(isInside)
                    shapeConverter.CreateSketchFromShape(shape, ref sketch, false);
            }
        }

        /// <summary>
        /// Splits a layer's regions into groups. The first region seeds group 0; a later region
        /// that intersects any region already placed starts a new group of its own, and otherwise
        /// it joins group 0. For example, regions A, B and C where only B meets A give the groups
        /// [A, C] and [B]. Each group becomes a separate part.
        /// </summary>
        private List<List<GeometryDrawing>> GetNotIntersectedBodies(List<GeometryDrawing> regions)
        {
            List<List<GeometryDrawing>> allRegions = new List<List<GeometryDrawing>>();

            if (!regions.Any())
                return allRegions;

            // Add first region
            allRegions.Add(new List<GeometryDrawing>() { regions.First() });

            // Add another regions
            foreach (var region in regions.Skip(1))
            {
                // A non-path region after the first is dropped entirely, while a non-path first
                // region still seeds group 0.
                if (!(region.Geometry is PathGeometry path))
                    continue;

                List<GeometricShape> regionShapes = new List<GeometricShape>();
                foreach (var figure in path.Figures)
                {
                    regionShapes.AddRange(ConvertPathFigureToGeometricShapes(figure));
                }

                ComplexShape currentRegionComplex = new ComplexShape()
                {
                    Shapes = regionShapes.ToArray(),
                };

                var isBodyFound = false;
                // Check intersection with existing part
                foreach (var existingBody in allRegions)
                {
                    foreach (var existingRegion in existingBody)
                    {
                        // A non-path region already in a group is skipped in the intersection
                        // check.
                        if (!(existingRegion.Geometry is PathGeometry existingPath))
                        {
                            continue;
                        }

                        List<GeometricShape> existingRegionShapes = new List<GeometricShape>();
                        foreach (var figure in existingPath.Figures)
                        {
                            existingRegionShapes.AddRange(ConvertPathFigureToGeometricShapes(figure));
                        }

                        var existingRegionComplex = new ComplexShape() { Shapes = existingRegionShapes.ToArray() };
                        // IsShapeIntersectedWith compares the two complex shapes built from all
                        // figures of each region.
                        if (BoardCutoutExtension.IsShapeIntersectedWith(currentRegionComplex, existingRegionComplex))
                        {
                            // An intersecting region gets a new group instead of joining the one
                            // it meets. Group 0 gains only regions that meet nothing placed before
                            // them, and every other group holds a single region, so no group
                            // contains two intersecting path regions.
                            allRegions.Add(new List<GeometryDrawing>() { region });
                            isBodyFound = true;
                            break;
                        }
                    }

                    if (isBodyFound)
                        break;
                }

                // Didnt find any intersection
                if (!isBodyFound)
                {
                    // Group 0 always exists here, because it is seeded before the loop.
                    var mainRegion = allRegions.FirstOrDefault();
                    mainRegion?.Add(region);
                }
            }

            return allRegions;
        }
        
        /// <summary>
        /// Creates one part for one region group and returns the intended .prt path in the copper
        /// folder, even when the group is empty and no part is made; componentPart stays null in
        /// that case.
        /// </summary>
        private string MakeCopperLayerGeometryPart(Part asmPart, List<GeometryDrawing> body, BoardCopperLayer copperLayer, 
                                                   string projName, int modelIndex, uint? color, float? opacity, 
                                                   int thickness, List<GeometricShape> additionalShapes, out Component componentPart,
                                                   ModelAttributesMapping attributesMapping)
        {
            using (var logger = new ScopesLogger(MechatronicAddIn.ErrorHandlingService, false))
            {
                if (progressData != null)
                {
                    progressData.IncProgress();
                }

                componentPart = null;
                var layerUiName = CopperLayerUtils.GetUiFriendlyName(copperLayer);
                // For example, UI name "Top", project "Board" and index 2 give the identifier
                // "Top_Board_2"; modelIndex keeps the names apart within one layer.
                var copperBodyIdentifier = $"{layerUiName}_{projName}_{modelIndex}";
                var partFile = Path.Combine(ImportExportSettings.GetCopperFolderPath(asmPart), $"{copperBodyIdentifier}.prt");
                // Solder layers default to the solder color and all other layers to the copper
                // color; a model color replaces either.
                var copperColor = copperLayer.IsSolder() ? ColorUtils.DefaultSolderColorUint : ColorUtils.DefaultCopperColorUint;
                if (color != null)
                {
                    copperColor = color.Value;
                    // The ARGB value is built only for the trace message. A null opacity logs
                    // alpha 255, and opacity 0.5 logs (byte)127.5, which is 127.
                    var rgbColor = ColorUtils.GetColorFromRgb(copperColor, (byte) ((opacity ?? 1f) * 255));
                    logger.Trace($"For copper layer geometry {copperLayer.Name} use color (A = {rgbColor.A}, R = {rgbColor.R}, G = {rgbColor.G}, B = {rgbColor.B})");
                }
                else
                {
                    logger.Debug($"For copper layer geometry {copperLayer.Name} use default copper color");
                }

                // A null or empty group creates nothing, although the progress counter has already
                // advanced.
                if (body != null && body.Any())
                {
                    var subType = layerUiName;
                    Component partComponent;
                    CreateNewCopperPart(project, asmPart,
                                        copperBodyIdentifier, thickness,
                                        body, copperColor, opacity,
                                        additionalShapes, out partComponent, 
                                        attributesMapping, subType);
                    componentPart = partComponent;
                }

                return partFile;
            }
        }

        /// <summary>
        /// Makes or reuses the NX part behind a copper component, and returns false after logging
        /// when no component results. In TeamCenter mode the component is added through the
        /// assembly and made the work component. Locally, a loaded part at the same path is reused
        /// with its copper features deleted; otherwise a new component file is created next to the
        /// assembly.
        /// </summary>
        private bool CreateSinglePart(ProjectData project, Part assembly, 
                                      string copperBodyIdentifier, out Component component, 
                                      string subType, ModelAttributesMapping attributesMapping)
        {
            using (var logger = new ScopesLogger(MechatronicAddIn.ErrorHandlingService, true))
            {
                var assemblyManager = AssemblyManager.GetInstance();
                if (ImportExportSettings.IsTeamCenterMode)
                {
                    logger.Debug($"Creating copper part in TeamCenter");
                    component = assembly.AddNewComponent(project.LocalFolder, copperBodyIdentifier, attributesMapping, ModelType.CopperPart, null, subType);
                    if (component == null)
                    {
                        MechatronicAddIn.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageCantAddCopperPart, copperBodyIdentifier));
                        return false;
                    }
                    try
                    {
                        // If SetWorkComponent throws, the component's prototype is made the work
                        // part directly, so the following calls still act on the new part.
                        nxsession.Parts.SetWorkComponent(component, out var status);
                        status.Dispose();
                    }
                    catch (NXOpen.NXException e)
                    {
                        MechatronicAddIn.ErrorHandlingService.Logger.Error($"Failed to set work component due to {e.Message}", e);
                        nxsession.Parts.SetWork(component.Prototype as BasePart);
                    }

                    // Hides the coordinate systems of both the new work part and its component.
                    nxsession.Parts.Work.HideCoordinateSystem();
                    component.HideCoordinateSystem();
                }
                else
                {
                    logger.Debug($"Creating outline part in local file system");
                    var directory = Path.GetDirectoryName(assembly.FullPath);
                    logger.Debug($"Copper layer part: {copperBodyIdentifier}, Folder: {directory}, AssemblyName: {assembly.Name}, Assembly Fulle path: {assembly.FullPath}");
                    var copperPath = Path.Combine(directory, copperBodyIdentifier + ".prt");
                    logger.Debug($"Board path to use {copperPath}");

                    // Matches any part already loaded in the session by full path, so rebuilding a
                    // layer reuses its file instead of creating a second part there.
                    var oldPart = nxsession.Parts.ToArray().FirstOrDefault(p => p.FullPath == copperPath);
                    if (oldPart != null)
                    {
                        var copperFeatures = oldPart.Features.GetFeatures();
                        if (copperFeatures != null)
                        {
                            // Deletes only features tagged with the Copper type parameter; errors
                            // reported by DeleteFeature are ignored. The caller then draws fresh
                            // geometry into the cleared part.
                            foreach (var feature in copperFeatures.Where(f => f.GetParameter(ParamsStorage.FeatureParameterType) ==
                                                                              BoardFeatureType.Copper.EnumToString()))
                            {
                                FeatureUtils.DeleteFeature(feature, out string error);
                            }
                        }
                        component = assembly.AddNewComponentToAssembly(oldPart as Part, null) as Component;
                    }
                    else
                    {
                        // Creates a new component at copperPath, in the assembly's directory.
                        component = assemblyManager.CreateNewComponent(assembly, copperPath);
                    }
                }

                if (component == null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageCantAddCopperPart, copperBodyIdentifier));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the copper solid for one region group. After CreateSinglePart it makes the
        /// component the work part, sketches the regions on the XY plane, extrudes them by the
        /// thickness, tags and colors the feature, and applies translucency. It returns null if the
        /// part or the work part can't be obtained or the extrude fails. Exceptions thrown while
        /// modelling are logged, and the work part is still returned.
        /// </summary>
        private Part CreateNewCopperPart(ProjectData project, Part assembly,
                                         string copperBodyIdentifier, int thickness,
                                         List<GeometryDrawing> body, uint copperColor, float? opacity,
                                         List<GeometricShape> additionalShapes, out Component componentPart,
                                         ModelAttributesMapping attributesMapping, string subType)
        {
            using (var logger = new ScopesLogger(MechatronicAddIn.ErrorHandlingService, true))
            {
                componentPart = null;
                if (!CreateSinglePart(project, assembly, 
                                      copperBodyIdentifier, out Component component, 
                                      subType, attributesMapping))
                {
                    return null;
                }

                try
                {
                    // The geometry calls below all go to nxsession.Parts.Work, so this switch
                    // decides which part receives the sketch and the extrude.
                    nxsession.Parts.SetWorkComponent(component, out var status);
                    status.Dispose();
                }
                catch (NXOpen.NXException e)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Error($"Failed to set work component due to {e.Message}", e);
                    nxsession.Parts.SetWork(component.Prototype as BasePart);
                }

                componentPart = component;

                var asmPart = nxsession.Parts.Work;
                if (asmPart == null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(LocalizedStrings.MessageCantFindWorkingPart);
                    return null;
                }

                try
                {
                    logger.Debug($"Creating copper geometry: {copperBodyIdentifier}");
                    // A datum plane through the origin with normal +Z. It serves only to place the
                    // sketch and is destroyed once the sketch is committed.
                    var plane = asmPart.Planes.CreatePlane(new Point3d(0, 0, 0), new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);

                    var sketchBuilder = asmPart.Sketches.CreateSketchInPlaceBuilder2(null);
                    sketchBuilder.PlaneReference = plane;

                    var outlineSketch = (NXOpen.Sketch) sketchBuilder.Commit();
                    // The sketch stays active while CreateSketchFromGeometryDrawings adds curves;
                    // Update and a Deactivate with UpdateLevel.Model follow before the extrude
                    // uses it.
                    outlineSketch.Activate(NXOpen.Sketch.ViewReorient.False);
                    sketchBuilder.Destroy();
                    plane.DestroyPlane();

                    logger.Debug("Creating outline sketch");
                    CreateSketchFromGeometryDrawings(body, additionalShapes, ref outlineSketch);
                    outlineSketch.Update();
                    outlineSketch.Deactivate(NXOpen.Sketch.ViewReorient.False, NXOpen.Sketch.UpdateLevel.Model);

                    logger.Debug("Creating outline extrude");
                    // Extrudes from 0 to the thickness converted from board coordinates to NX
                    // units, with BooleanType.Create, so the body is a new solid joined to
                    // nothing. The part's position sets its Z later.
                    NXOpen.Features.Feature extrude = FeatureUtils.CreateExtrude(outlineSketch,
                        new Tuple<double, double>(0, measurementUnitsService.ConvertToNXUnits(thickness, BoardUnitType.Coords)), BooleanOperation.BooleanType.Create, new Body[1],
                        NXOpen.GeometricUtilities.FeatureOptions.BodyStyle.Solid);
                    if (extrude == null)
                    {
                        MechatronicAddIn.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateCopperFeature, copperBodyIdentifier));
                        return null;
                    }
                    extrude.SetName(copperBodyIdentifier);

                    var featureType = BoardFeatureType.Copper.EnumToString();
                    // The Copper type parameter is what CreateSinglePart and
                    // RemoveInterlayerGeometry look for when they delete copper features on a
                    // rebuild.
                    extrude.SetParameter(ParamsStorage.FeatureParameterType, featureType);

                    extrude.SetFeatureColor("Copper", copperColor);

                    // create transparency
                    if (opacity != null)
                    {
                        nxsession.SetUndoMark(NXOpen.Session.MarkVisibility.Invisible, "Set Copper Transperency");
                        var displayModification = nxsession.DisplayManager.NewDisplayModification();
                        displayModification.ApplyToAllFaces = true;
                        displayModification.ApplyToOwningParts = true;

                        // An opacity of 1, within double.Epsilon, is replaced by
                        // DefaultSolderOpacity; any other value is used as given.
                        var realOpacity = Math.Abs(1 - opacity.Value) < double.Epsilon ? DefaultSolderOpacity : opacity.Value;

                        // For example, opacity 0.5 gives translucency 50. Opacity 1 becomes 0.8,
                        // and the product then lands just below 20, so the byte cast yields 19.
                        displayModification.NewTranslucency = (byte) ((1 - realOpacity) * MaxOpacityKoeficient);
                        // The modification is applied one body at a time, to every body in the
                        // work part.
                        foreach (var partBody in asmPart.Bodies.ToArray())
                        {
                            var bodies = new DisplayableObject[1];
                            bodies[0] = partBody;
                            displayModification.Apply(bodies);
                        }

                        displayModification.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // An exception during modelling is logged twice, once as a user error and once
                    // with the exception in the log, and the method still returns the work part.
                    var msg = string.Format(LocalizedStrings.MessageCannotCreateCopperFeature, copperBodyIdentifier);
                    MechatronicAddIn.ErrorHandlingService.LogError(msg);
                    MechatronicAddIn.ErrorHandlingService.Logger.Error(ex, msg);
                }

                return asmPart;
            }
        }

        /// <summary>
        /// Builds the parts for one board layer. Only a copper collaboration layer with a changed
        /// SVG model is drawn. Each SVG geometry part is split into region groups, and each group
        /// becomes its own part, placed at the layer's Z and tagged with layer and model
        /// parameters. RemoveCopperGeometryLayers later finds these components by their CopperLayer
        /// parameter.
        /// </summary>
        private void AddCopperGeometryLayer(Part asmPart, IDesignData boardData, BoardLayer layer, int zaxisPosition, List<GeometricShape> additionalShapes, IErrorHandlingService errorHandlingService,
                                            ModelAttributesMapping attributesMapping)
        {
            using (var logger = new ScopesLogger(MechatronicAddIn.ErrorHandlingService, false))
            {
                logger.Debug($"Adding geometry for copper layer {layer.Name}");

                // The board layer is matched to its copper layer by PlatformLayerID.
                var boardLayer = boardData.CopperLayers.FirstOrDefault(cl => cl.PlatformLayerID == layer.PlatformLayerID);                
                // Signal layer content processed later. So nothing to do.
                if (boardLayer == null || !boardLayer.IsCopperCollaborationLayer())
                {
                    return;
                }

                // Only the layer's first model is used, both for the geometry and for the color,
                // opacity and image parameters.
                var firstModel = boardLayer.Models.FirstOrDefault();

                var layerSvgbModel = this.RetrieveSvgModelFromLayer(boardLayer, firstModel, false, errorHandlingService);
                if (layerSvgbModel == null || !layerSvgbModel.Geometry.Any())
                {
                    return;
                }

                var projName = project.ModelName;

                int modelIndex = 0;                

                // For solder mask/paste layers we add Z offset/thickness based on copper layers thickness
                var layerZ = zaxisPosition;
                // Solder layers are stretched over the outer copper: top solder gains the top
                // copper thickness and moves down by it, while bottom solder only gains it. For
                // example, top solder 20 thick at Z 1570 over top copper 35 thick becomes 55 thick
                // at Z 1535, reaching from the copper's underside to the solder's top.
                var layerThickness = layer.Thickness;
                if (boardLayer.IsSolder())
                {
                    if (boardLayer.IsTopLayer())
                    {
                        var topMetal = boardData.CopperLayers.FirstOrDefault(l => l.IsTopLayer() && l.IsTrueCopper());
                        if (topMetal != null)
                        {
                            layerThickness += topMetal.Thickness;
                            layerZ -= topMetal.Thickness;
                        }
                    }
                    else if (boardLayer.IsBottomLayer())
                    {
                        var bottomMetal = boardData.CopperLayers.FirstOrDefault(l => l.IsBottomLayer() && l.IsTrueCopper());
                        if (bottomMetal != null)
                        {
                            layerThickness += bottomMetal.Thickness;
                        }
                    }
                }

                // Shifts every shape it is given, once per call, by CoordinateSystemTranslation.
                // ProcessCopperLayers builds a fresh list of circles for each layer.
                foreach (var shape in additionalShapes)
                {
                    shape.Translate(boardData.CoordinateSystemTranslation.X, boardData.CoordinateSystemTranslation.Y);
                }

                foreach (var geometryPart in layerSvgbModel.Geometry)
                {
                    try
                    {
                        // find not intersected regions(bodies)
                        var regionsGroups = GetNotIntersectedBodies(geometryPart);

                        // create each body
                        for (int i = 0; i < regionsGroups.Count(); i++)
                        {
                            // Each group is created with the assembly as the work part, because
                            // the previous group left its own component as the work part.
                            nxsession.Parts.SetWork(asmPart);
                            Component childComponent = null;
                            // modelIndex increments for every group of every geometry part, so
                            // identifiers such as "Top_Board_0" and "Top_Board_1" stay distinct
                            // within the layer.
                            var asmPart1 = MakeCopperLayerGeometryPart(asmPart, regionsGroups[i], boardLayer, projName, modelIndex++, firstModel.Color, firstModel.Opacity, layerThickness, additionalShapes, out Component childComponent1, attributesMapping);
                            childComponent = childComponent1;

                            // X and Y come from Inversed() of the same translation the via circles
                            // were shifted by, and Z comes from layerZ; all three are converted to
                            // NX units before the matrix is built.
                            BoardPoint translation = boardData.CoordinateSystemTranslation.Inversed();

                            var xOffset = measurementUnitsService.ConvertToNXUnits(translation.X, BoardUnitType.Coords);
                            var yOffset = measurementUnitsService.ConvertToNXUnits(translation.Y, BoardUnitType.Coords);

                            var asmTransform = MathUtilities.GetTransformationMatrix(0, 0, 0, xOffset, yOffset, measurementUnitsService.ConvertToNXUnits(layerZ, BoardUnitType.Coords), 1, 1, 1);

                            childComponent.ApplyPositionToPhysicalComponent(asmTransform, transformService, hostingService);

                            // CopperLayer holds the board layer's name and is the marker
                            // RemoveCopperGeometryLayers selects on; the other parameters record
                            // layer and image data on the component.
                            childComponent.SetComponentParameter(ParamsStorage.CopperLayer, layer.Name, serverParam: false);
                            childComponent.SetComponentParameter(ParamsStorage.LayerParameterDesignator, boardLayer.Name, serverParam: false);
                            childComponent.SetComponentParameter(ParamsStorage.LayerParameterName, boardLayer.Name, serverParam: false);
                            childComponent.SetIntParameter(ParamsStorage.LayerParameterPlatformLayerId, boardLayer.PlatformLayerID, serverParam: false);
                            childComponent.SetIntParameter(ParamsStorage.LayerParameterThickness, boardLayer.Thickness, serverParam: false);
                            childComponent.SetComponentParameter(ParamsStorage.LayerParameterCopperRegions, boardLayer.CopperRegions, serverParam: false);
                            // ZOffset stores the layer's own position, not the solder-adjusted
                            // layerZ used for placement.
                            childComponent.SetIntParameter(ParamsStorage.LayerParameterZOffset, zaxisPosition, serverParam: false);
                            childComponent.SetComponentParameter(ParamsStorage.ImageParameterDisplayName, firstModel.ModelDisplayName, serverParam: false);
                            childComponent.SetComponentParameter(ParamsStorage.ImageParameterPartName, firstModel.ModelPartName, serverParam: false);
                            childComponent.SetComponentParameter(ParamsStorage.ImageParameterIdOnServer, firstModel.ModelIdOnServer, serverParam: false);
                            childComponent.SetComponentParameter(ParamsStorage.ImageParameterFileHash, firstModel.ModelFileHash, serverParam: false);
                            if (firstModel.Color != null)
                            {
                                childComponent.SetComponentParameter(ParamsStorage.LayerParameterColor, firstModel.Color.Value.ToString(CultureInfo.InvariantCulture),
                                    serverParam: false);
                            }

                            if (firstModel.Opacity != null)
                            {
                                childComponent.SetComponentParameter(ParamsStorage.LayerParameterOpacity, firstModel.Opacity.Value.ToString(CultureInfo.InvariantCulture),
                                    serverParam: false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure drops the remaining groups of this geometry part only; the
                        // next geometry part is still tried.
                        MechatronicAddIn.ErrorHandlingService.LogError("Cannot make layer geometry part cause " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Turns each via with a nonzero hole diameter into a round via hole of that diameter. The
        /// Z range spanning the start and end layers comes back through viasZRange.
        /// </summary>
        private IEnumerable<BoardHole> GetViasHoles(IDesignData boardData, Dictionary<string, int> layersZOffsets, IEnumerable<BoardVia> vias, BoardLayer startLayer, BoardLayer endLayer, out BoardZRange viasZRange)
        {
            List<BoardHole> viasHoles = new List<BoardHole>();
            foreach (var viaGroup in vias.Where(v => v.HoleDiameter != 0))
            {
                viasHoles.Add(new BoardHole()
                {
                    Location = viaGroup.Location,
                    Diameter = viaGroup.HoleDiameter,
                    Size = new BoardPoint(viaGroup.HoleDiameter, viaGroup.HoleDiameter, 0),
                    HoleType = HoleType.ViaHole
                });
            }

            viasZRange = ShapeUtils.GetLayersZRange(boardData, startLayer, endLayer);

            return viasHoles;
        }

        /// <summary>
        /// Builds the inter-layer parts: one part for all plated holes, and one per start/end layer
        /// pair of vias. Each is a copper part made from the holes and placed at the bottom of its
        /// span. outComponent ends as the last part created, and a null component stops the method.
        /// </summary>
        private void AddInterLayerGeometry(Part asmPart, IDesignData boardData, IEnumerable<BoardHole> plattedHoles, IEnumerable<BoardVia> vias, out Component outComponent, ModelAttributesMapping attributesMapping)
        {
            using (new ScopesLogger(MechatronicAddIn.ErrorHandlingService, false))
            {
                outComponent = null;
                if (progressData != null)
                {
                    progressData.IncProgress();
                }

                var projName = project.ModelName;

                // The plated-hole part is named from CopperLayerPrefix, InterLayerName and the
                // project name; the same string is passed as the subtype to CreateSinglePart.
                var copperBodyIdentifier = $"{DesignConstants.CopperLayerPrefix}{DesignConstants.InterLayerName}_{projName}";
                if (plattedHoles.Any())
                {
                    // The plated-hole part is placed at ZBottom of the top-to-bottom copper range.
                    var topBottomZRange = ShapeUtils.GetTopBottomCopperLayersZRange(boardData);
                    CopperLayerUtils.GetCollaborationLayersThickness(boardData.CopperLayers, out int top, out int topRemoval, out int bottom, out int bottomRemoval);

                    var bottomCuttofOffset = 0;
                    // The height is the board thickness minus the top and bottom thicknesses
                    // reported by GetCollaborationLayersThickness; for example, a board of 1590
                    // with 55 at each side gives 1480.
                    var thickness = boardData.BoardThickness - top - bottom;

                    var thirdPartyModelPath = CreateInterLayerHolesPart(asmPart, plattedHoles, thickness, bottomCuttofOffset, copperBodyIdentifier, out Component component, copperBodyIdentifier, attributesMapping);
                    outComponent = component;

                    if (outComponent != null)
                    {
                        outComponent.SetComponentParameter(ParamsStorage.InterLayer, copperBodyIdentifier, serverParam: false);
                        outComponent.SetComponentParameter(ParamsStorage.LayerParameterName, copperBodyIdentifier, serverParam: false);
                    }

                    // A failed plated-hole part ends the method before any via part is made.
                    if (outComponent == null)
                    {
                        return;
                    }
                    
                    // The holes are sketched where the board has them (not moved by the coordinate system translation, as
                    // a layer's via circles are), so the part stands at X/Y 0, as the board does.
                    var asmTransform = MathUtilities.GetTransformationMatrix(0, 0, 0, 0, 0, measurementUnitsService.ConvertToNXUnits(topBottomZRange.ZBottom, BoardUnitType.Coords), 1, 1, 1);

                    outComponent.ApplyPositionToPhysicalComponent(asmTransform, transformService, hostingService);

                    outComponent.SetComponentParameter(ParamsStorage.InterLayer, copperBodyIdentifier, serverParam: false);
                    outComponent.SetComponentParameter(ParamsStorage.LayerParameterName, copperBodyIdentifier, serverParam: false);
                }

                if (vias.Any())
                {
                    var layersZOffsets = ShapeUtils.GetLayersZOffset(boardData.BoardLayers);
                    // Vias are grouped by their exact start and end layer names, and a group whose
                    // names match no board layer is skipped.
                    foreach (var viasGroup in vias.GroupBy(v => new { v.StartLayerName, v.EndLayerName }))
                    {
                        // Restores the assembly as the work part before each group, because
                        // CreateInterLayerHolesPart leaves the new component as the work part.
                        nxsession.Parts.SetWork(asmPart);

                        var startLayer = boardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.StartLayerName);
                        var endLayer = boardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.EndLayerName);
                        if (startLayer != null && endLayer != null)
                        {
                            var viasHoles = this.GetViasHoles(boardData, layersZOffsets, viasGroup, startLayer, endLayer, out BoardZRange viasZRange);
                            // The height comes from GetViaTop minus GetViaBottom, while the
                            // position is ZBottom of GetLayersZRange for the same layer pair.
                            var viaTop = CopperLayerUtils.GetViaTop(boardData, startLayer);
                            var viaBottom = CopperLayerUtils.GetViaBottom(boardData, endLayer);
                            copperBodyIdentifier = $"{DesignConstants.CopperLayerPrefix}{DesignConstants.ViaLayerName}{viasGroup.Key.StartLayerName}-{viasGroup.Key.EndLayerName}_{projName}";
                            var bottomCuttofOffset = 0;
                            var thickness = viaTop - viaBottom;
                            var thirdPartyModelPath = CreateInterLayerHolesPart(asmPart, viasHoles, thickness, bottomCuttofOffset, copperBodyIdentifier, out Component component, copperBodyIdentifier, attributesMapping);
                            outComponent = component;

                            // A failed via part ends the method, so the groups after it get no
                            // part.
                            if (outComponent == null)
                                return;

                            BoardZRange zRange = ShapeUtils.GetLayersZRange(boardData, startLayer, endLayer);

                            // At X/Y 0, as the plated-hole part: the via holes are sketched where the board has them.
                            var asmTransform = MathUtilities.GetTransformationMatrix(0, 0, 0, 0, 0, measurementUnitsService.ConvertToNXUnits(zRange.ZBottom, BoardUnitType.Coords), 1, 1, 1);

                            outComponent.ApplyPositionToPhysicalComponent(asmTransform, transformService, hostingService);

                            outComponent.SetComponentParameter(ParamsStorage.InterLayer, copperBodyIdentifier, serverParam: false);
                            outComponent.SetComponentParameter(ParamsStorage.LayerParameterName, copperBodyIdentifier, serverParam: false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sketches every hole on a new XY sketch through the origin. When extended is set, each
        /// hole is added a second time with a BoardPoint of CopperInterLayerThickness on X and Y
        /// instead of zero; the inter-layer parts use this, while the board cut passes false and
        /// gets each hole once.
        /// </summary>
        private NXOpen.Sketch GetSketchWithHoles(Part asmPart, IEnumerable<BoardHole> holes, bool extended = true)
        {
            var plane = asmPart.Planes.CreatePlane(new Point3d(0, 0, 0), new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);

            var sketchBuilder = asmPart.Sketches.CreateSketchInPlaceBuilder2(null);
            sketchBuilder.PlaneReference = plane;

            NXOpen.Sketch sketch = null;
            try
            {
                sketch = (NXOpen.Sketch) sketchBuilder.Commit();
                sketch.Activate(NXOpen.Sketch.ViewReorient.False);
                sketchBuilder.Destroy();
                plane.DestroyPlane();

                foreach (var hole in holes)
                {
                    shapeConverter.AddHoleInSketch(hole, sketch, BoardPoint.Zero);
                    if (extended)
                    {
                        shapeConverter.AddHoleInSketch(hole, sketch, new BoardPoint(DesignConstants.CopperInterLayerThickness, DesignConstants.CopperInterLayerThickness, 0));
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the error is logged and the sketch committed so far, or null, is
                // returned; CutViasFromBoard checks for null.
                MechatronicAddIn.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageUnableToCreateSketch, asmPart.Name), e);
            }

            return sketch;
        }

        /// <summary>
        /// Creates the copper part for a set of holes. Simple holes are extruded together from one
        /// sketch, while each counterbore or countersink hole gets its own revolved profile. It
        /// returns the intended .prt path in the copper folder, or an empty string if the part or
        /// the simple-hole extrude fails.
        /// </summary>
        private string CreateInterLayerHolesPart(Part asmPart, IEnumerable<BoardHole> holes, int thickness, int boardbottom, string copperBodyIdentifier, out Component componentPart, string subType, ModelAttributesMapping attributesMapping)
        {
            componentPart = null;
            var partFile = Path.Combine(ImportExportSettings.GetCopperFolderPath(asmPart), copperBodyIdentifier + ".prt");
            if (!CreateSinglePart(project, asmPart, copperBodyIdentifier, out Component component, subType, attributesMapping))
            {
                return string.Empty;
            }

            try
            {
                nxsession.Parts.SetWorkComponent(component, out var status);
                status.Dispose();
            }
            catch (NXOpen.NXException e)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error($"Failed to set work component due to {e.Message}", e);
                nxsession.Parts.SetWork(component.Prototype as BasePart);
            }

            componentPart = component;

            // Geometry goes to the work part set just above, which is the new hole part.
            Part asmPart1 = nxsession.Parts.Work;

            var copperColor = ColorUtils.DefaultCopperColorUint;

            // Holes of any other counter type skip the shared extrude and go through the revolve
            // loop below.
            var robustHoles = holes.Where(h => h.CounterType == CounterType.SimpleHole);
            if (robustHoles.Any())
            {
                NXOpen.Features.Feature extrude = FeatureUtils.CreateExtrude(GetSketchWithHoles(asmPart1, robustHoles), new Tuple<double, double>(0, measurementUnitsService.ConvertToNXUnits(thickness, BoardUnitType.Coords)),
                    BooleanOperation.BooleanType.Create, new Body[1], NXOpen.GeometricUtilities.FeatureOptions.BodyStyle.Solid);
                if (extrude == null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageCannotCreateCopperFeature, copperBodyIdentifier));
                    return string.Empty;
                }
                extrude.SetName(copperBodyIdentifier);

                var featureType = BoardFeatureType.Copper.EnumToString();
                extrude.SetParameter(ParamsStorage.FeatureParameterType, featureType);

                extrude.SetFeatureColor("Copper", copperColor);
            }

            // A failure on one counterhole is logged as a warning and skipped, so the other holes
            // still get copper.
            foreach (var counterHole in holes.Where(h => h.CounterType != CounterType.SimpleHole))
            {
                // The label only names the hole kind in messages; any hole without a counterbore
                // is called a countersink.
                var counterType = counterHole.HasCounterbore ? "counterbore" : "countersink";

                NXOpen.Sketch sketch = CreateCounterholeSketch(counterHole, thickness, boardbottom);
                if (sketch == null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogWarning($"Can't create copper for {counterType} hole '{counterHole.Designator}'");
                    continue;
                }

                // The revolve axis runs along +Z through the hole center, converted to an NX
                // point.
                var center = transformService.ConvertBoardPointToPoint3d(counterHole.Location);
                
                var point = asmPart1.Points.CreatePoint(center);
                var dir = asmPart1.Directions.CreateDirection(new Point3d(0, 0, 0), new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);
                var axis = asmPart1.Axes.CreateAxis(point, dir, SmartObject.UpdateOption.WithinModeling);
                axis.Evaluate();
                NXOpen.Features.Feature counterholeRevolve = FeatureUtils.CreateRevolve(sketch, axis);
                asmPart1.Points.DeletePoint(point);
                if (counterholeRevolve == null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogWarning($"Can't create copper for {counterType} hole '{counterHole.Designator}'");
                    continue;
                }

                // Each revolve is named after the part identifier and the hole designator, joined
                // by an underscore.
                counterholeRevolve.SetName(copperBodyIdentifier + "_" + counterHole.Designator);

                var featureType = BoardFeatureType.Copper.EnumToString();
                counterholeRevolve.SetParameter(ParamsStorage.FeatureParameterType, featureType);

                counterholeRevolve.SetFeatureColor("Copper", copperColor);
            }

            return partFile;
        }

        /// <summary>
        /// Draws the half-profile for a counterhole revolve in a vertical sketch through the hole
        /// center. It returns null when the builder commits no sketch.
        /// </summary>
        private NXOpen.Sketch CreateCounterholeSketch(BoardHole counterhole, int thickness, int boardbottom)
        {
            var workPart = nxsession.Parts.Work;
            NXOpen.Sketch sketch = null;
            var center = transformService.ConvertBoardPointToPoint3d(counterhole.Location);
            // The coordinate system's first direction is board X and its second is +Z, so the
            // sketch plane is the XZ plane at the hole's position.
            var coordinateSystem = workPart.CoordinateSystems.CreateCoordinateSystem(center, new Vector3d(1, 0, 0), new Vector3d(0, 0, 1));

            var builder = workPart.Sketches.CreateSketchInPlaceBuilder2(null);
            builder.Csystem = coordinateSystem;

            try
            {
                sketch = builder.Commit() as NXOpen.Sketch;
                if (sketch == null)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Warn($"Can't create sketch for revolve for hole '{counterhole.Designator}'");
                    return null;
                }

                sketch.Activate(NXOpen.Sketch.ViewReorient.True);

                // Each profile point (x, y) maps to the board point (x, hole Y, y), so the
                // profile's second coordinate becomes height.
                var profile = counterhole.GetProfileForRevolve(thickness, boardbottom);
                Point3d? lastPoint = null;
                for (var i = 0; i < profile.Points.Length; i++)
                {
                    Point3d point = transformService.ConvertBoardPointToPoint3d(new BoardPoint(profile.Points[i].X, counterhole.Location.Y, profile.Points[i].Y));

                    // The first point only seeds lastPoint, and each later point adds a line from
                    // the previous one, so n points give n − 1 lines and a single point gives
                    // none.
                    if (lastPoint == null)
                    {
                        lastPoint = point;
                    }
                    else
                    {
                        sketch.AddGeometry(workPart.Curves.CreateLine(lastPoint.Value, point),
                            NXOpen.Sketch.InferConstraintsOption.InferNoConstraints);
                        lastPoint = point;
                    }
                }
            }
            catch (NXOpen.NXException nxException)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Warn($"Can't create sketch for revolve for hole '{counterhole.Designator}'. Message: {nxException.Message}; ErrorCode: {nxException.ErrorCode}");
            }
            finally
            {
                // The builder is destroyed on every path, including the early null return and an
                // NX error.
                builder.Destroy();
            }

            // After an NX error the committed sketch, possibly only partly drawn, is still
            // returned.
            return sketch;
        }

        /// <summary>
        /// Removes every root child that carries a CopperLayer parameter. A non-empty removal list
        /// already sets updateInterLayerGeometry, so the early return fires whenever both flags are
        /// clear. Layer components are therefore removed exactly when ProcessCopperLayers rebuilds
        /// them.
        /// </summary>
        private void RemoveCopperGeometryLayers(Part asmPart)
        {
            if (!isSilkscreenChanged && !updateInterLayerGeometry)
            {
                if ((removedLayerItems == null || !removedLayerItems.Any()) ||
                    asmPart.ComponentAssembly.RootComponent == null)
                    return;
            }

            if (asmPart.ComponentAssembly.RootComponent == null)
                return;

            // Matches any child whose CopperLayer parameter is non-empty; AddCopperGeometryLayer
            // sets that parameter on each part it places.
            foreach (var child in asmPart.ComponentAssembly.RootComponent.GetChildren().Where(x => !string.IsNullOrEmpty(x.GetComponentParameter(ParamsStorage.CopperLayer, serverParam: false))))
            {
                asmPart.ComponentAssembly.RemoveComponent(child);
            }
        }

        /// <summary>
        /// Removes the inter-layer components from the assembly and every Copper-tagged feature
        /// from the board part, which includes the via cuts made by CutViasFromBoard.
        /// </summary>
        private void RemoveInterlayerGeometry(Part asmPart, Part boardPart)
        {
            if (asmPart.ComponentAssembly.RootComponent == null)
                return;

            foreach (var child in asmPart.ComponentAssembly.RootComponent.GetChildren().Where(x => !string.IsNullOrEmpty(x.GetComponentParameter(ParamsStorage.InterLayer, serverParam: false))))
            {
                asmPart.ComponentAssembly.RemoveComponent(child);
            }

            // Copper features on board planes need care as they are 3rd party models that all Melnotro bodies are CI cut from those to the effect of single body per plane
            // => All Melnotro copper features can not be fully removed yet and selectively clearing them is not possible, because the cut bodies in accordance with third parties are for our purpose multipart body features
            // Thus: aggressively delete everything that was added by Melnotro now + DONT disable feature here - Even if the feature is just hidden in the end, the feature body is part of the all in one part body
            var features = boardPart.Features.GetFeatures();
            // When GetFeatures returns null, nothing is deleted.
            if (features != null)
            {
                foreach (var feature in features.Where(f => f.GetParameter(ParamsStorage.FeatureParameterType) == BoardFeatureType.Copper.EnumToString()))
                {
                    FeatureUtils.DeleteFeature(feature, out string error);
                }
            }
        }

        /// <summary>
        /// Runs the rebuild in a fixed order. It removes the old layer components, rebuilds the
        /// layers when a flag is set, and then, with the assembly as the work part, rebuilds the
        /// inter-layer parts and via cuts when needed. It finishes with the assembly as the work
        /// part.
        /// </summary>
        public void ProcessCopperLayers(Part asmPart, Part boardPart,
                                        IDesignData boardData, bool updateVias,
                                        IErrorHandlingService errorHandlingService,
                                        ModelAttributesMapping attributesMapping)
        {
            //Remove old copper geometry, which will be recreated
            RemoveCopperGeometryLayers(asmPart);

            // Vias count only when updateVias is set and the board has them; with an empty list,
            // no circles, via parts or cuts are made.
            List<BoardVia> vias = updateVias && boardData.Vias != null ? boardData.Vias.ToList() : new List<BoardVia>();

            var paramName = BoardFeatureType.BoardOutline.EnumToString();
            // The board body feature is found by its BoardOutline name; CutViasFromBoard treats it
            // as an extrude.
            var boardFeature = boardPart.Features.GetFeatures().Where(x => x.Name == paramName).FirstOrDefault();

            if (ImportExportSettings.IsTeamCenterMode)
            {
                // In TeamCenter mode, the project's local folder becomes the default folder before
                // any part is created.
                TeamCenterFileExtensions.SetDefaultFolder(project.LocalFolder);
            }

            // Copper layer parts are rebuilt only when the silkscreen or the inter-layer geometry
            // changed; the latter covers added, modified and removed layers.
            if (isSilkscreenChanged || updateInterLayerGeometry)
            {
                try
                {
                    progressData?.Update("Create copper layers...", true);

                    var layers = boardData.BoardLayers;
                    // Each layer's Z is the total thickness of the layers after it in the list.
                    // For example, thicknesses [20, 35, 1480, 35, 20] sum to 1590, so the first
                    // layer gets 1570, the second 1535, and the last 0.
                    var boardThickness = layers.Sum(x => x.Thickness);

                    for (var index = 0; index < layers.Count; index++)
                    {
                        BoardLayer layer = layers[index];
                        boardThickness -= layer.Thickness;

                        try
                        {
                            // Internal planes, whose PlatformLayerID lies from InternalPlane1Id to
                            // InternalPlane16Id inclusive, get no via circles. Every other layer
                            // gets circles for the vias that start at it, end at it or pass
                            // through it.
                            List<GeometricShape> shapes = layer.PlatformLayerID >= BoardCopperLayer.InternalPlane1Id && layer.PlatformLayerID <= BoardCopperLayer.InternalPlane16Id
                                ? new List<GeometricShape>()
                                : this.GetViasCircleShapes(vias.Where(v => v.StartLayerName == layer.Name ||
                                                                          v.EndLayerName == layer.Name ||
                                                                          ShapeUtils.IsLayerInsideCopperStartEndLayers(boardData, v.StartLayerName, v.EndLayerName, layer.Name)));
                            // A failure on one layer is logged, and the loop moves on to the next
                            // layer.
                            this.AddCopperGeometryLayer(asmPart, boardData, layer, boardThickness, shapes, errorHandlingService, attributesMapping);
                        }
                        catch (Exception ex)
                        {
                            MechatronicAddIn.ErrorHandlingService.LogError("Failed to add copper layer " + layer.Name + ", bacause of: " + ex.Message);
                        }
                    }
                }
                finally
                {
                    // Progress advances once after the whole loop, even when the loop throws.
                    if (progressData != null)
                    {
                        progressData.IncProgress();
                    }
                }
            }

            // Layer building leaves component work parts behind, so the inter-layer step starts
            // from the assembly.
            nxsession.Parts.SetWork(asmPart);

            //plated holes
            if (updateInterLayerGeometry || holesShapeChangesItems.Any())
            {
                //remove old interlayer geometry
                if (progressData != null)
                {
                    progressData.Update("Update inter copper layer...", true);
                }
                this.RemoveInterlayerGeometry(asmPart, boardPart);

                // Only plated holes get inter-layer copper. If there are neither plated holes nor
                // vias, the old inter-layer geometry is removed and nothing replaces it.
                var plattedHoles = boardData.Holes.Where(h => h.IsPlated);
                if (plattedHoles.Any() || vias.Any())
                {
                    this.AddInterLayerGeometry(asmPart, boardData, plattedHoles, vias, out Component childComponent, attributesMapping);

                    // In a device context, the board is made the display part for the cut while
                    // display updates are off and active-document notifications are suspended. The
                    // finally block restores the display part, turns display back on, regenerates
                    // it and resumes notifications.
                    if (isDeviceContext)
                    {
                        // workPart holds the current display part, not the work part; it is the
                        // part restored in the finally block.
                        var workPart = nxsession.Parts.Display;
                        try
                        {
                            documentService.ActiveDocNotificationSuspended = true;
                            var ufSession = NXOpen.UF.UFSession.GetUFSession();

                            // Suppress Display for non-display part
                            ufSession.Disp.SetDisplay(0);

                            // Make assembly display part
                            nxsession.Parts.SetDisplay(boardPart, true, true, out var loadStatus);

                            // CutViasFromBoard makes boardPart the work part before cutting.
                            CutViasFromBoard(boardPart, boardData, boardFeature, vias);
                        }
                        finally
                        {
                            // The display part is restored only if the switch above changed it.
                            if (workPart != nxsession.Parts.Display)
                            {
                                nxsession.Parts.SetDisplay(workPart, false, false, out var loadStatus);
                            }

                            UFDisp ufDisp = NXOpen.UF.UFSession.GetUFSession().Disp;
                            ufDisp.SetDisplay(1);
                            ufDisp.RegenerateDisplay();

                            documentService.ActiveDocNotificationSuspended = false;
                        }
                    }
                    else
                    {
                        CutViasFromBoard(boardPart, boardData, boardFeature, vias);
                    }
                }
            }
            
            // Ends with the assembly as the work part whichever branch ran, since CutViasFromBoard
            // leaves the board part as the work part.
            nxsession.Parts.SetWork(asmPart);
        }

        /// <summary>
        /// Subtracts the via holes from the board body with one extrude per start/end layer pair,
        /// spanning the via range widened by CopperInterLayerThickness at both ends. Each cut is
        /// tagged Copper, so RemoveInterlayerGeometry deletes it on the next rebuild.
        /// </summary>
        private void CutViasFromBoard(Part boardPart, IDesignData boardData, NXOpen.Features.Feature boardFeature, IEnumerable<BoardVia> vias)
        {
            if (!vias.Any())
                return;

            nxsession.Parts.SetWork(boardPart);

            Dictionary<string, int> layersZOffsets = ShapeUtils.GetLayersZOffset(boardData.BoardLayers);

            var viasGroups = vias.GroupBy(v => new { v.StartLayerName, v.EndLayerName });

            // The body to cut is looked up in the feature's owning part by the extrude's
            // JournalIdentifier.
            var part = boardFeature.OwningPart as Part;
            var extrude = boardFeature as Extrude;
            var body = part.Bodies.FindObject(extrude.JournalIdentifier);
            foreach (var viasGroup in viasGroups)
            {
                var copperBodyIdentifier = DesignConstants.ViasID + viasGroup.Key.StartLayerName + "-" + viasGroup.Key.EndLayerName + $"_{project.ModelName}";
                var startLayer = boardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.StartLayerName);
                var endLayer = boardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.EndLayerName);
                if (startLayer != null && endLayer != null)
                {
                    var viasHoles = GetViasHoles(boardData, layersZOffsets, viasGroup, startLayer, endLayer, out BoardZRange viasZRange);
                    // Each hole is sketched once, not extended, directly in the board part.
                    NXOpen.Sketch sketch = GetSketchWithHoles(boardPart, viasHoles, false);

                    // For example, with a via top of 1555, a via bottom of 35 and
                    // CopperInterLayerThickness taken as 10, the cut runs from 25 to 1565.
                    var viaTop = CopperLayerUtils.GetViaTop(boardData, startLayer) + DesignConstants.CopperInterLayerThickness;
                    var viaBottom = CopperLayerUtils.GetViaBottom(boardData, endLayer) - DesignConstants.CopperInterLayerThickness;


                    NXOpen.Features.Feature viaFeature = null;
                    if (sketch != null)
                    {
                        // A Subtract extrude with both distances in NX units, applied to the board
                        // body only.
                        viaFeature = FeatureUtils.CreateExtrude(sketch, new Tuple<double, double>(measurementUnitsService.ConvertToNXUnits(viaBottom, BoardUnitType.Coords),
                            measurementUnitsService.ConvertToNXUnits(viaTop, BoardUnitType.Coords)), BooleanOperation.BooleanType.Subtract, new Body[] { body });
                    }

                    // A missing sketch or a failed cut logs an error and returns, leaving the
                    // later groups uncut.
                    if (viaFeature == null)
                    {
                        MechatronicAddIn.ErrorHandlingService.LogError(string.Format(LocalizedStrings.MessageCantCreateBoardCutoutFeature, copperBodyIdentifier));
                        return;
                    }

                    var copperBodyFeatureType = BoardFeatureType.Copper.EnumToString();
                    viaFeature.SetParameter(ParamsStorage.FeatureParameterType, copperBodyFeatureType);
                    viaFeature.SetName(copperBodyIdentifier);

                    // Hides the body of the sketch's feature once the cut exists.
                    sketch.Feature.HideBody();
                }
            }
        }
    }
}
