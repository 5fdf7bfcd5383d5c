/*
 * Builds temporary SolidWorks modeler bodies that mark board items (the board outline, components,
 * holes and cutouts) inside the currently open assembly, and changes their color, placement and
 * visibility. CreateIndicationBoardContext must run first: it prepares a BoardContext holding the
 * assembly, file paths, the outline part and downloaded models, and the caller passes it back as
 * an untyped object. Each Create method builds one Body2 and stores it in the context's
 * IndicationItems, keyed by the returned item. The Remove and Set methods look that body up again
 * and act on it. Most bodies come from CreateIndicatorExtrusionBody, which joins 2D shapes into a
 * closed chain of modeler curves on a plane at height z, trims a planar sheet to that chain and
 * extrudes it along +Z.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.SolidWorks
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Contracts;
    using global::SolidWorks.Interop.swconst;
    using global::SolidWorks.Interop.sldworks;

    /// <summary>
    /// Exported through MEF under the service contract; SupportsApplication limits use to
    /// SolidWorks hosting.
    /// </summary>
    [Export(typeof(IBoardIndicationService))]
    internal class SwBoardIndicationService : IBoardIndicationService, IApplicationSpecific
    {
        #region Imports
        /// <summary>
        /// The imported fields are filled by MEF composition rather than a constructor, so they are
        /// null until the container has composed this instance.
        /// </summary>
        [Import]
        private ISwHostingService _hostingService;

        /// <summary>
        /// Together with the server connection, fetches 3D body models that the board data refers
        /// to into the context's download folder.
        /// </summary>
        [Import]
        private IRepositoryService _repositoryService;

        [Import]
        private IServerConnectionService _serverConnectionService;

        /// <summary>
        /// Turns a BoardHole into the GeometricShape that is extruded as its indicator.
        /// </summary>
        [Import]
        private IBoardGeometryService _boardGeometryService;

        /// <summary>
        /// Its DocumentNotificationsSuspended flag stays set while component indicators open and
        /// activate part documents, and is cleared in a finally block.
        /// </summary>
        [Import]
        private ISwDocumentService _documentService;
        #endregion

        #region IBoardIndicationService implementation
        /// <summary>
        /// The configuration argument must be an SwDesignDataConfiguration, or the cast throws. The
        /// order matters: paths are set before the outline lookup and before the download, which
        /// writes to DownloadedModelsFolderPath.
        /// </summary>
        public object CreateIndicationBoardContext(object configuration, IDesignData boardData)
        {
            // create board context
            BoardContext boardContext = new BoardContext
                                            {
                                                Assembly = _hostingService.GetCurrentAssembly(),
                                                Configuration = (SwDesignDataConfiguration)configuration,
                                                BoardData = boardData
                                            };

            // bail out when no assembly is loaded
            if (boardContext.Assembly == null)
            {
                // Callers must handle a null context: every other method casts the context and
                // dereferences its members.
                return null;
            }

            // initialize directory and file paths
            SwBoardDesignService.InitializeBoardContextPaths(boardContext);

            // try to find a part for the board outline
            SwComponents.TryFindBoardOutlinePart(boardContext);

            // close all open generic parts
            SwComponents.CloseOpenParts(boardContext);

            // download 3d body models
            _repositoryService.DownloadMissing3dBodyModels(
                _serverConnectionService.EnsureConnected(true),
                boardContext.BoardData.GetAll3dBodyModels().ToArray(),
                boardContext.DownloadedModelsFolderPath);

            // Activating the assembly by its path makes it the active document again after the
            // part handling and downloads above; the error code written to errors is not checked.
            int errors = 0;
            SwHostingService.HostApp.ActivateDoc3(((ModelDoc2)boardContext.Assembly).GetPathName(), true, 0, ref errors);

            return boardContext;
        }

        /// <summary>
        /// The outline body sits wholly above the board. Example: with BoardThickness 1600, z is
        /// 1650 and depth is 1600, so the body spans 1650 to 3250 in board units. It is stored but
        /// not displayed here; the visibility and placement methods show it.
        /// </summary>
        public BoardIndicationItem CreateIndicationItemForBoardOutline(object bc, GeometricShape boardOutline)
        {
            BoardContext boardContext = (BoardContext)bc;

            // create item
            BoardIndicationItem item = new BoardIndicationItem
            {
                BoardContext = boardContext,
                BoardOutline = boardOutline
            };

            // and extrude body
            Body2 body = CreateIndicatorExtrusionBody(
                boardContext, boardOutline, boardContext.BoardData.BoardThickness + 50, boardContext.BoardData.BoardThickness);

            // The item is the key for every later lookup. If the sheet could not be trimmed, a
            // null body is stored, and the Remove and Set methods then do nothing for this item.
            boardContext.IndicationItems.Add(item, body);

            return item;
        }

        /// <summary>
        /// The body is built according to ObjectType; any other type stores a null body.
        /// indicationId is used only for component previews, where it becomes part of a cached file
        /// name.
        /// </summary>
        public BoardIndicationItem CreateIndicationItemForObject(
            string indicationId, object bc, BoardObject boardObject, DataChangeType changeType)
        {
            BoardContext boardContext = (BoardContext)bc;

            // create item
            BoardIndicationItem item = new BoardIndicationItem
                                           {
                                               BoardContext = boardContext,
                                               BoardObject = boardObject
                                           };

            // create body depending on type
            Body2 body = null;

            if (boardObject.ObjectType == BoardObjectType.Component)
            {
                body = CreateIndicatorBodyForComponent(indicationId, boardContext, boardObject, changeType);
            }
            else if (boardObject.ObjectType == BoardObjectType.Hole)
            {
                body = CreateIndicatorBodyForHole(boardContext, boardObject);
            }
            else if (boardObject.ObjectType == BoardObjectType.Cutout)
            {
                body = CreateIndicatorBodyForCutout(boardContext, boardObject);
            }

            // The map holds at most one body per item; later methods replace or remove this entry.
            boardContext.IndicationItems.Add(item, body);

            return item;
        }

        /// <summary>
        /// The entry is removed only when a body exists, so an item stored with a null body stays
        /// in the map.
        /// </summary>
        public void RemoveIndicationItem(BoardIndicationItem item)
        {
            BoardContext boardContext = (BoardContext)item.BoardContext;

            Body2 body = boardContext.IndicationItems[item];

            if (body != null)
            {
                // The entry is dropped before the body is hidden and released, so no lookup can
                // return a COM object that has already been released.
                boardContext.IndicationItems.Remove(item);

                body.Hide(boardContext.BoardOutlinePart);
                // Releasing the runtime callable wrapper frees the COM reference at once, so the
                // body must not be used after this line.
                Marshal.ReleaseComObject(body);
            }
        }

        /// <summary>
        /// Color is a packed RGB uint that SwMaterialUtil turns into a Color. The array follows the
        /// SolidWorks material order: red, green, blue, ambient, diffuse, specular, shininess,
        /// transparency and emission.
        /// </summary>
        public void SetIndicationItemMaterial(BoardIndicationItem item, uint color, double transparency)
        {
            BoardContext boardContext = (BoardContext)item.BoardContext;

            Body2 body = boardContext.IndicationItems[item];

            if (body != null)
            {
                Color swColor = SwMaterialUtil.GetColorFromRGB(color);
                double[] values = SwMaterialUtil.MaterialPropertyValuesToArray(
                    swColor.R, swColor.G, swColor.B, 1, 1, 0.01, 0.01, transparency, 0);
                body.MaterialPropertyValues = values;
            
                // Color and transparency are kept on the item so that placement and visibility
                // changes can reapply them to a body.
                item.Color = color;
                item.Transparency = transparency;
            }
        }

        /// <summary>
        /// The stored body already carries the previous placement and scale, so moving it means
        /// undoing the old transform and applying the new one. Example: on the first call
        /// item.Placement is null and only the new transform is applied; on the second call the
        /// inverse of the first transform returns the body to its local position first.
        /// </summary>
        public void SetIndicationItemPlacement(IDesignData boardData, BoardIndicationItem item, BoardObjectPlacementData placement, double scale)
        {
            BoardContext boardContext = (BoardContext)item.BoardContext;

            // The inverse is built from the item's previous placement and previous scale, so it
            // exactly undoes what the last call applied.
            MathTransform oldTransform = item.Placement == null
                ? null :
                (MathTransform)SwTransform.GetTransformMatrix(SwTransform.GetWorldTransformFromBoardLocation(
                boardData.BoardThickness, item.Placement, false), item.Scale).Inverse();

            MathTransform transform = SwTransform.GetTransformMatrix(SwTransform.GetWorldTransformFromBoardLocation(
                boardData.BoardThickness, placement, false), scale);

            Body2 originalBody = boardContext.IndicationItems[item];

            if (originalBody != null)
            {
                // create transformation
                Body2 body = (Body2)originalBody.Copy();

                if (oldTransform != null)
                {
                    body.ApplyTransform(oldTransform);
                }

                body.ApplyTransform(transform);
                // The copy is displayed on the outline part whatever item.IsVisible holds, and
                // only then is the original hidden and released.
                body.Display3(boardContext.BoardOutlinePart, 0, (int)swTempBodySelectOptions_e.swTempBodySelectOptionNone);
                originalBody.Hide(boardContext.BoardOutlinePart);
                Marshal.ReleaseComObject(originalBody);

                // The map now points at the moved copy, so later calls act on it and not on the
                // released original.
                boardContext.IndicationItems[item] = body;

                item.Placement = placement;
                item.Scale = scale;
                // The stored color and transparency are applied again, this time to the new copy.
                SetIndicationItemMaterial(item, item.Color, item.Transparency);
            }
        }

        /// <summary>
        /// Bodies are shown and hidden on the board outline part. The material is then applied
        /// again so that the stored color and transparency hold on the shown body.
        /// </summary>
        public void SetIndicationItemVisibility(BoardIndicationItem item, bool visible)
        {
            BoardContext boardContext = (BoardContext)item.BoardContext;

            Body2 body = boardContext.IndicationItems[item];

            if (body != null)
            {
                if (visible)
                {
                    body.Display3(boardContext.BoardOutlinePart, 0, (int)swTempBodySelectOptions_e.swTempBodySelectOptionNone);
                }
                else
                {
                    body.Hide(boardContext.BoardOutlinePart);
                }

                item.IsVisible = visible;
                SetIndicationItemMaterial(item, item.Color, item.Transparency);
            }
        }
        #endregion

        #region IApplicationSpecific implementation
        public bool SupportsApplication(SupportedApplication application)
        {
            return application == SupportedApplication.SolidWorks;
        }
        #endregion

        /// <summary>
        /// The cutout body extends far past both faces of the board. Example: BoardThickness 1600
        /// gives cutoutDepth 9600 and z = 800 - 9600 = -8800. The depth is 19200 - 1600 = 17600, so
        /// the body spans -8800 to 8800.
        /// </summary>
        public Body2 CreateIndicatorBodyForCutout(BoardContext boardContext, BoardObject boardObject)
        {
            BoardCutout cutout = (BoardCutout)boardObject;

            int boardThickness = boardContext.BoardData.BoardThickness;
            int cutoutDepth = boardThickness * 6;
            return CreateIndicatorExtrusionBody(boardContext, cutout.Shape, (boardThickness / 2) - cutoutDepth, (cutoutDepth * 2) - boardThickness);
        }

        /// <summary>
        /// The hole body is even longer, at fifty board thicknesses each way. Example: thickness
        /// 1600 gives height 80000, z = 1600 - 80000 = -78400 and depth 160000, so the body spans
        /// -78400 to 81600.
        /// </summary>
        private Body2 CreateIndicatorBodyForHole(BoardContext boardContext, BoardObject boardObject)
        {
            BoardHole hole = (BoardHole)boardObject;

            // get 2D geometry for hole shape
            GeometricShape shape = _boardGeometryService.GetHoleShape(hole);

            // create an extrusion body for the shape
            int boardThickness = boardContext.BoardData.BoardThickness;
            int height = boardThickness * 50;
            return CreateIndicatorExtrusionBody(boardContext, shape, boardThickness - height, height * 2);
        }

        /// <summary>
        /// z and depth are in board units and are converted to SolidWorks units only where the
        /// modeler needs them. Returns null when the curves cannot trim a sheet.
        /// </summary>
        private Body2 CreateIndicatorExtrusionBody(BoardContext boardContext, GeometricShape shape, int z, int depth)
        {
            List<Curve> modelerCurves = new List<Curve>();

            // make sure the shape is complex shape
            ComplexShape complexShape = shape as ComplexShape;

            if (complexShape == null)
            {
                // A single shape is wrapped so that simple and compound outlines go through the
                // same chaining loop.
                complexShape = new ComplexShape { Shapes = new[] { shape } };
            }

            // convert geometric shapes into coordinate points
            BoardPoint? precedingLastPoint = null;
            BoardPoint? lastPoint = null;

            Modeler modeler = SwHostingService.HostApp.GetModeler();

            foreach (GeometricShape part in complexShape.Shapes)
            {
                // Each part starts exactly where the previous part ended, so neighbouring curves
                // share one point and the loop stays closed.
                BoardPoint? sequencePoint = lastPoint;
                BoardPoint? finalPoint = null;

                // The last part is forced to end at the first part's start point, which closes the
                // outline. The test uses reference equality against the last array element.
                if (ReferenceEquals(part, complexShape.Shapes.Last()))
                {
                    finalPoint = precedingLastPoint;
                }

                Curve[] curves;
                switch (part.ShapeType)
                {
                    case GeometricShapeType.Polyline:
                        // A polyline is closed by itself only when it is the whole outline; in a
                        // compound outline, its neighbours close the chain.
                        curves = CreateModelerCurveForPolyline((PolylineShape)part, modeler, z, complexShape.Shapes.Length == 1, ref sequencePoint, ref finalPoint);
                        break;

                    case GeometricShapeType.Circle:
                        // A circle becomes a full 0 to 360 degree arc, so its start and end points
                        // coincide.
                        CircleShape circle = (CircleShape)part;
                        curves = new[]
                            {
                                CreateModelerCurveForArc(
                                new ArcShape
                                    {
                                        Center = circle.Center,
                                        Radius = circle.Diameter / 2,
                                        StartAngle = 0,
                                        EndAngle = 360
                                    },
                                modeler, z, ref sequencePoint, ref finalPoint)
                            };
                        break;

                    case GeometricShapeType.Arc:
                        curves = new[] { CreateModelerCurveForArc((ArcShape)part, modeler, z, ref sequencePoint, ref finalPoint) };
                        break;

                    case GeometricShapeType.Ellipse:
                        curves = new[] { CreateModelerCurveForEllipse((EllipseShape)part, modeler, z, ref sequencePoint, ref finalPoint) };
                        break;

                    case GeometricShapeType.EllipticalArc:
                        curves = new[] { CreateModelerCurveForEllipticalArc((EllipticalArcShape)part, modeler, z, ref sequencePoint, ref finalPoint) };
                        break;

                    case GeometricShapeType.BSpline:
                        curves = new[] { CreateModelerCurveForSpline((BSplineShape)part, modeler, z, ref sequencePoint, ref finalPoint) };
                        break;

                    default:
                        // Any other shape type aborts building the body with an exception.
                        throw new Exception("Cannot build sketch from unsupported shape type");
                }

                modelerCurves.AddRange(curves);

                // finalPoint now holds the point where this part really ended; the next part
                // starts there.
                lastPoint = finalPoint;

                // Only after the first part has run is its start point known, including one the
                // part set itself. It is kept for closing the chain on the last part.
                if (ReferenceEquals(part, complexShape.Shapes.First()))
                {
                    precedingLastPoint = sequencePoint;
                }
            }

            // The sheet plane is parallel to XY at height z, with +Z as its normal and +X as its
            // in-plane axis.
            double[] center = new[] { 0.0, 0.0, SwUnitConverter.PcbToSw(z) };
            double[] dir = new[] { 0.0, 0.0, 1.0 };
            double[] xaxis = new[] { 1.0, 0.0, 0.0 };
            Surface surface = modeler.CreatePlanarSurface2(center, dir, xaxis);

            // A null result means the curves could not trim the plane; callers store that null
            // body.
            Body2 trimmedSheet = surface.CreateTrimmedSheet4(modelerCurves.ToArray(), true);
            if (trimmedSheet == null)
            {
                return null;
            }

            double[] extVec = new[] { 0.0, 0.0, 1.0 };

            MathVector extMathVector = SwHostingService.HostApp.GetMathUtility().CreateVector(extVec);
            // The sheet is swept along +Z by depth, so the body spans z to z + depth.
            Body2 extrudedBody = modeler.CreateExtrudedBody(trimmedSheet, extMathVector, SwUnitConverter.PcbToSw(depth));

            return extrudedBody;
        }

        /// <summary>
        /// Vertices are joined by trimmed straight lines. The first vertex is replaced by the
        /// shared startPoint when one is given, and otherwise becomes startPoint. The last vertex
        /// is replaced by finalPoint, which is set from the vertex when not given. Example:
        /// (0,0),(100,0),(100,100) with closed true gains (0,0) and yields three segments.
        /// </summary>
        private Curve[] CreateModelerCurveForPolyline(PolylineShape polyline, Modeler modeler, int z, bool closed, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
        {
            List<Curve> curves = new List<Curve>();

            List<BoardPoint> points = new List<BoardPoint>(polyline.Points);

            // ensure the polyline describes a closed polygon and thus is inherently filled
            if (closed && !MathUtilities.AreClose(polyline.Points.First(), polyline.Points.Last(), 10))
            {
                points.Add(polyline.Points.First());
            }

            // This holds the previous vertex, after any substitution; each segment runs from it to
            // the current vertex.
            BoardPoint? startPointCopy = null;

            for (int i = 0; i < points.Count; i++)
            {
                BoardPoint? currPointCopy = points[i];

                if (i == 0)
                {
                    if (!startPoint.HasValue)
                    {
                        startPoint = currPointCopy;
                    }
                    else
                    {
                        currPointCopy = startPoint;
                    }
                }
                else
                {
                    // Substituting the shared final point on the last vertex makes this polyline
                    // end exactly where the next part begins, or where the chain started.
                    if (i == points.Count - 1)
                    {
                        if (!finalPoint.HasValue)
                        {
                            finalPoint = currPointCopy;
                        }

                        currPointCopy = finalPoint;
                    }

                    double[] pointsStart = { SwUnitConverter.PcbToSw(startPointCopy.Value.X), SwUnitConverter.PcbToSw(startPointCopy.Value.Y), SwUnitConverter.PcbToSw(z) };
                    double[] pointsEnd = { SwUnitConverter.PcbToSw(currPointCopy.Value.X), SwUnitConverter.PcbToSw(currPointCopy.Value.Y), SwUnitConverter.PcbToSw(z) };
                    // The direction has no Z component, because every point lies on the same plane
                    // at height z.
                    double[] dir = { 0.0, 0.0, 0.0 };
                    dir[0] = pointsEnd[0] - pointsStart[0];
                    dir[1] = pointsEnd[1] - pointsStart[1];
                    dir = SwTransform.NormalizeVector3(dir);
                    Curve swCurve = modeler.CreateLine(pointsStart, dir);
                    // The modeler line is unbounded, so it is trimmed to the segment between the
                    // two vertices.
                    swCurve = (Curve)swCurve.CreateTrimmedCurve2(pointsStart[0], pointsStart[1], pointsStart[2], pointsEnd[0], pointsEnd[1], pointsEnd[2]);

                    curves.Add(swCurve);
                }

                // Each vertex, after any substitution, becomes the start of the next segment.
                startPointCopy = currPointCopy;
            }

            return curves.ToArray();
        }

        /// <summary>
        /// The curve runs between points computed from the center, radius and angles. The shared
        /// start and final points are only filled from the arc's StartPoint and EndPoint when
        /// empty, and are not used for the geometry. Example: a center at the origin with angles 0
        /// to 90 gives start (r,0) and end (0,r).
        /// </summary>
        private Curve CreateModelerCurveForArc(ArcShape arc, Modeler modeler, int z, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
        {
            double startAngleRadian = MathUtilities.DegreesToRadians(arc.StartAngle);
            double startX = SwUnitConverter.PcbToSw(arc.Center.X) + (SwUnitConverter.PcbToSw(arc.Radius) * Math.Cos(startAngleRadian));
            double startY = SwUnitConverter.PcbToSw(arc.Center.Y) + (SwUnitConverter.PcbToSw(arc.Radius) * Math.Sin(startAngleRadian));

            double endAngleRadian = MathUtilities.DegreesToRadians(arc.EndAngle);
            double endX = SwUnitConverter.PcbToSw(arc.Center.X) + (SwUnitConverter.PcbToSw(arc.Radius) * Math.Cos(endAngleRadian));
            double endY = SwUnitConverter.PcbToSw(arc.Center.Y) + (SwUnitConverter.PcbToSw(arc.Radius) * Math.Sin(endAngleRadian));

            if (!startPoint.HasValue)
            {
                startPoint = arc.StartPoint;
            }

            if (!finalPoint.HasValue)
            {
                finalPoint = arc.EndPoint;
            }

            double[] center = { SwUnitConverter.PcbToSw(arc.Center.X), SwUnitConverter.PcbToSw(arc.Center.Y), SwUnitConverter.PcbToSw(z) };
            double[] dir = { 0.0, 0.0, 0.0 };
            // The axis direction sets the sweep: -Z for a clockwise arc and +Z for a
            // counterclockwise one.
            dir[2] = arc.Clockwise ? -1 : 1;
            double[] start = new[] { startX, startY, SwUnitConverter.PcbToSw(z) };
            double[] end = new[] { endX, endY, SwUnitConverter.PcbToSw(z) };

            Curve swCurve = modeler.CreateArc(center, dir, SwUnitConverter.PcbToSw(arc.Radius), start, end);
            swCurve = (Curve)swCurve.CreateTrimmedCurve2(start[0], start[1], start[2], end[0], end[1], end[2]);

            return swCurve;
        }

        /// <summary>
        /// The radii a and b are the distances from the center to the major and minor axis points.
        /// The axis vectors are the same offsets, normalized. A full ellipse is closed, so the
        /// shared start and final points pass through unchanged.
        /// </summary>
        private Curve CreateModelerCurveForEllipse(EllipseShape ellipse, Modeler modeler, int z, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
        {
            // major radii
            double a = MathUtilities.GetDistanceBetweenPoints(
                SwUnitConverter.PcbToSw(ellipse.MajorAxisPoint.X), 
                SwUnitConverter.PcbToSw(ellipse.MajorAxisPoint.Y), 
                SwUnitConverter.PcbToSw(ellipse.Center.X), 
                SwUnitConverter.PcbToSw(ellipse.Center.Y));

            // minor radii
            double b = MathUtilities.GetDistanceBetweenPoints(
                SwUnitConverter.PcbToSw(ellipse.MinorAxisPoint.X),
                SwUnitConverter.PcbToSw(ellipse.MinorAxisPoint.Y),
                SwUnitConverter.PcbToSw(ellipse.Center.X),
                SwUnitConverter.PcbToSw(ellipse.Center.Y));

            // major vector
            double[] vectorMajor = {
                SwUnitConverter.PcbToSw(ellipse.MajorAxisPoint.X) - SwUnitConverter.PcbToSw(ellipse.Center.X), 
                SwUnitConverter.PcbToSw(ellipse.MajorAxisPoint.Y) - SwUnitConverter.PcbToSw(ellipse.Center.Y),
                0.0
            };

            // minor vector
            double[] vectorMinor = {
                SwUnitConverter.PcbToSw(ellipse.MinorAxisPoint.X) - SwUnitConverter.PcbToSw(ellipse.Center.X), 
                SwUnitConverter.PcbToSw(ellipse.MinorAxisPoint.Y) - SwUnitConverter.PcbToSw(ellipse.Center.Y),
                0.0
            };

            vectorMajor = SwTransform.NormalizeVector3(vectorMajor);
            vectorMinor = SwTransform.NormalizeVector3(vectorMinor);

            return modeler.CreateEllipse(
                new[]
                {
                    SwUnitConverter.PcbToSw(ellipse.Center.X),
                    SwUnitConverter.PcbToSw(ellipse.Center.Y),
                    SwUnitConverter.PcbToSw(z)
                },
                a,
                b,
                vectorMajor,
                vectorMinor);
        }

        /// <summary>
        /// The shared points are published from the arc's endpoints when empty. A full ellipse is
        /// then built and trimmed down to the arc.
        /// </summary>
        private Curve CreateModelerCurveForEllipticalArc(EllipticalArcShape arc, Modeler modeler, int z, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
        {
            if (!startPoint.HasValue)
            {
                startPoint = arc.StartPoint;
            }

            if (!finalPoint.HasValue)
            {
                finalPoint = arc.EndPoint;
            }

            BoardPoint major = arc.MajorAxisPoint;
            BoardPoint minor = arc.MinorAxisPoint;

            Curve swCurve = CreateModelerCurveForEllipse(new EllipseShape
                                                             {
                                                                 Center = arc.Center,
                                                                 MajorAxisPoint = major,
                                                                 MinorAxisPoint = minor
                                                             },
                                                         modeler,
                                                         z,
                                                         ref startPoint,
                                                         ref finalPoint);

            // curve needs to be trimmed to match the arc shape
            int xStart, yStart, xEnd, yEnd;

            // For a clockwise arc the endpoints are swapped, so the same stretch of ellipse is
            // trimmed as a run from the end point to the start point.
            if (!arc.Clockwise)
            {
                xStart = arc.StartPoint.X;
                yStart = arc.StartPoint.Y;
                xEnd = arc.EndPoint.X;
                yEnd = arc.EndPoint.Y;
            }
            else
            {
                xStart = arc.EndPoint.X;
                yStart = arc.EndPoint.Y;
                xEnd = arc.StartPoint.X;
                yEnd = arc.StartPoint.Y;
            }

            swCurve = (Curve)swCurve.CreateTrimmedCurve2(
                SwUnitConverter.PcbToSw(xStart),
                SwUnitConverter.PcbToSw(yStart),
                SwUnitConverter.PcbToSw(z),
                SwUnitConverter.PcbToSw(xEnd),
                SwUnitConverter.PcbToSw(yEnd),
                SwUnitConverter.PcbToSw(z));

            return swCurve;
        }

        /// <summary>
        /// The B-spline is passed to the modeler with packed integer properties. Its first control
        /// point is replaced by the shared start point. The last one is replaced by the shared
        /// final point only when the spline's first and last control points are equal.
        /// </summary>
        private Curve CreateModelerCurveForSpline(BSplineShape spline, Modeler modeler, int z, ref BoardPoint? startPoint, ref BoardPoint? finalPoint)
        {
            // spline constants
            const int splineDegree = 3;
            int order = spline.Order;
            int numCtrlPoints = spline.ControlPoints.Length;
            int periodicInt = spline.Periodic ? 1 : 0;

            double swSplineType;
            // The degree and the order are packed into one double, as CreateBsplineCurve expects
            // its integer properties in packed form.
            SwIntToDoublePacker.Pack(splineDegree, order, out swSplineType);

            double swNumberPeriodicSplineDims;
            // The control point count and the periodic flag are packed into the second double in
            // the same way.
            SwIntToDoublePacker.Pack(numCtrlPoints, periodicInt, out swNumberPeriodicSplineDims);

            // When no neighbour has fixed the ends, the spline's own first and last control points
            // become the shared points.
            if (!startPoint.HasValue)
            {
                startPoint = spline.ControlPoints.First();
            }

            if (!finalPoint.HasValue)
            {
                finalPoint = spline.ControlPoints.Last();
            }

            // add control points forming input b-spline
            List<double> ctrlPoints = new List<double>();

            for (int i = 0; i < spline.ControlPoints.Length; i++)
            {
                BoardPoint p;

                // the first control point is the shared start point, and the last one
                // is the shared final point if the spline is closed
                if (i == 0)
                {
                    p = startPoint.Value;
                }
                else if (i == spline.ControlPoints.Length - 1)
                {
                    if (spline.ControlPoints.First() == spline.ControlPoints.Last())
                    {
                        p = finalPoint.Value;
                    }
                    else
                    {
                        p = spline.ControlPoints.Last();
                    }
                }
                else
                {
                    p = spline.ControlPoints[i];
                }

                // Each control point is flattened to X, Y and Z, with every Z set to the sketch
                // height.
                ctrlPoints.Add(SwUnitConverter.PcbToSw(p.X));
                ctrlPoints.Add(SwUnitConverter.PcbToSw(p.Y));
                ctrlPoints.Add(SwUnitConverter.PcbToSw(z));
            }
            
            double[] swCtrlPoints = ctrlPoints.ToArray();

            Curve swCurve = modeler.CreateBsplineCurve(
                new[]
                {
                    swSplineType,
                    swNumberPeriodicSplineDims
                }, 
                spline.Knots,
                swCtrlPoints);

            return swCurve;
        }

        /// <summary>
        /// There are three sources for the bodies. If the board component has no assembly
        /// component, its model part is opened hidden. If the change is a preview, a cached preview
        /// part is used. Otherwise the assembly component's own bodies are used. One body is copied
        /// as is; several are replaced by an extruded bounding box. Notifications stay suspended
        /// throughout and are restored in the finally block.
        /// </summary>
        private Body2 CreateIndicatorBodyForComponent(string indicationId, BoardContext boardContext, BoardObject boardObject, DataChangeType changeType)
        {
            _documentService.DocumentNotificationsSuspended = true;

            int err = 0, warn = 0;

            try
            {
                object[] bodies = null;
                PartDoc indicatorPart = null;

                Component2 component = SwBoardDesignService.GetSwComponentForBoardComponent(boardContext, boardObject.Designator);

                if (component == null)
                {
                    // Part windows opened while this is false stay hidden; the finally block turns
                    // them visible again even if opening fails.
                    SwHostingService.HostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);

                    try
                    {
                        indicatorPart = SwParts.OpenComponentModelPart(((BoardComponent)boardObject).ComponentType, boardContext);
                        bodies = indicatorPart.GetBodies2((int)swBodyType_e.swAllBodies, false);
                    }
                    finally
                    {
                        SwHostingService.HostApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
                    }

                    // Opening a part can change the active document, so the assembly is activated
                    // again afterwards.
                    SwHostingService.HostApp.ActivateDoc3(((ModelDoc2)boardContext.Assembly).GetPathName(), true, 0, ref warn);
                }
                else if (changeType == DataChangeType.Preview)
                {
                    SwHostingService.HostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);

                    try
                    {
                        BoardComponentType componentType = ((BoardComponent)boardObject).ComponentType;

                        // With no model file path there is nothing to import, so the component's
                        // bodies in the assembly are used instead.
                        if (string.IsNullOrEmpty(componentType.BodyShape.ModelData.ModelFilePath))
                        {
                            // no 3d body data available, switch to normal body creation
                            bodies = component.GetBodies2((int)swBodyType_e.swAllBodies);
                        }
                        else
                        {
                            // The file name joins the component type id with the indication id, so
                            // each indication reuses its own cached part in the temp folder on
                            // later previews.
                            string previewedPartName = componentType.Id + indicationId + ".sldprt";
                            string previewedPartsFolder = Path.Combine(Path.GetTempPath(), "SWPCB_Previews");

                            if (!Directory.Exists(previewedPartsFolder))
                            {
                                Directory.CreateDirectory(previewedPartsFolder);
                            }

                            string previewedPartPath = Path.Combine(previewedPartsFolder, previewedPartName);

                            // The preview part is created only on first use; later previews open
                            // the saved file read-only, silently and lightweight.
                            if (!File.Exists(previewedPartPath))
                            {
                                // create preview part, opening parts generated from existing models is faster than 3d body data
                                indicatorPart = SwParts.ImportComponentModelIntoPart(componentType, previewedPartPath);
                            }
                            else
                            {
                                // load existing preview part
                                indicatorPart = (PartDoc)SwHostingService.HostApp.OpenDoc6(
                                    previewedPartPath,
                                    (int)swDocumentTypes_e.swDocPART,
                                    (int)swOpenDocOptions_e.swOpenDocOptions_ReadOnly + (int)swOpenDocOptions_e.swOpenDocOptions_Silent + (int)swOpenDocOptions_e.swOpenDocOptions_LoadLightweight,
                                    string.Empty,
                                    ref warn,
                                    ref err);
                            }

                            // get body from indicator part
                            bodies = indicatorPart.GetBodies2((int)swBodyType_e.swAllBodies, false);
                        }
                    }
                    finally
                    {
                        SwHostingService.HostApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
                    }

                    SwHostingService.HostApp.ActivateDoc3(((ModelDoc2)boardContext.Assembly).GetPathName(), true, 0, ref warn);
                }
                else
                {
                    // For a non-preview change to an existing component, its bodies are taken
                    // straight from the assembly.
                    bodies = component.GetBodies2((int)swBodyType_e.swAllBodies);
                }

                Body2 body = null;

                // A single body is copied, so hiding and releasing the indicator later does not
                // act on the part's or component's own body.
                if (bodies.Length == 1)
                {
                    body = (Body2)((Body2)bodies[0]).Copy();
                }
                else
                {
                    double minX, minY, minZ, maxX, maxY, maxZ;

                    // calculate body bounding box
                    CalculateBodiesBoundingBox(bodies, out minX, out minY, out minZ, out maxX, out maxY, out maxZ);

                    // create quadrangle at vertical bottom center of component
                    PolylineShape quadrangle = new PolylineShape
                    {
                        Points = new[]
                                            {
                                                new BoardPoint(
                                            SwUnitConverter.SwToPcb(minX),
                                            SwUnitConverter.SwToPcb(minY)),
                                                new BoardPoint(
                                            SwUnitConverter.SwToPcb(minX),
                                            SwUnitConverter.SwToPcb(maxY)),
                                                new BoardPoint(
                                            SwUnitConverter.SwToPcb(maxX),
                                            SwUnitConverter.SwToPcb(maxY)),
                                                new BoardPoint(
                                            SwUnitConverter.SwToPcb(maxX),
                                            SwUnitConverter.SwToPcb(minY)),
                                                new BoardPoint(
                                            SwUnitConverter.SwToPcb(minX),
                                            SwUnitConverter.SwToPcb(minY))
                                            }
                    };

                    // The box height becomes the extrusion depth. Example: with BoardThickness
                    // 1600 and StandoffHeight 200, a top component starts at z = 1800 and a bottom
                    // component at z = -200.
                    int z;
                    BoardComponent comp = (BoardComponent)boardObject;
                    int thickness = SwUnitConverter.SwToPcb(maxZ - minZ);
                    if (comp.Placement == BoardComponentPlacement.Bottom)
                    {
                        z = -comp.ComponentType.BodyShape.StandoffHeight;
                    }
                    else
                    {
                        z = boardContext.BoardData.BoardThickness + comp.ComponentType.BodyShape.StandoffHeight;
                    }

                    body = CreateIndicatorExtrusionBody(boardContext, quadrangle, z, thickness);
                }

                // Component bodies are displayed as soon as they are created, unlike the outline,
                // hole and cutout bodies.
                body.Display3(boardContext.BoardOutlinePart, 0, (int)swTempBodySelectOptions_e.swTempBodySelectOptionNone);

                return body;
            }
            finally
            {
                _documentService.DocumentNotificationsSuspended = false;
            }
        }

        /// <summary>
        /// The extremes start inverted, so the first body sets them. Each body box then extends the
        /// mins by its smaller values and the maxes by its larger values. With an empty array the
        /// outputs stay at double.MaxValue and double.MinValue.
        /// </summary>
        private void CalculateBodiesBoundingBox(
            object[] bodies, out double minX, out double minY, out double minZ, out double maxX, out double maxY, out double maxZ)
        {
            minX = double.MaxValue;
            minY = double.MaxValue;
            minZ = double.MaxValue;
            maxX = double.MinValue;
            maxY = double.MinValue;
            maxZ = double.MinValue;

            foreach (Body2 body in bodies)
            {
                // get body bounding box: minX/Y/Z and maxX/Y/Z
                double[] bbox = body.GetBodyBox();

                double currentMinX = (double)bbox[0];
                double currentMinY = (double)bbox[1];
                double currentMinZ = (double)bbox[2];

                double currentMaxX = (double)bbox[3];
                double currentMaxY = (double)bbox[4];
                double currentMaxZ = (double)bbox[5];

                // extend outer bounding box, if necessary
                if (currentMinX < minX)
                {
                    minX = currentMinX;
                }
                if (currentMinY < minY)
                {
                    minY = currentMinY;
                }
                if (currentMinZ < minZ)
                {
                    minZ = currentMinZ;
                }

                if (currentMaxX < minX)
                {
                    minX = currentMaxX;
                }
                if (currentMaxY < minY)
                {
                    minY = currentMaxY;
                }
                if (currentMaxZ < minZ)
                {
                    minZ = currentMaxZ;
                }

                if (currentMinX > maxX)
                {
                    maxX = currentMinX;
                }
                if (currentMinY > maxY)
                {
                    maxY = currentMinY;
                }
                if (currentMinZ > maxZ)
                {
                    maxZ = currentMinZ;
                }

                if (currentMaxX > maxX)
                {
                    maxX = currentMaxX;
                }
                if (currentMaxY > maxY)
                {
                    maxY = currentMaxY;
                }
                if (currentMaxZ > maxZ)
                {
                    maxZ = currentMaxZ;
                }
            }
        }
    }
}
