/*
 * Draws the side, projection and flat views of an assembled circuit board and collects snap points
 * for each drawing. Side views map the view direction to a projection plane and a mirror flag,
 * then paint in depth order: components behind the board outline, the board slab, then components
 * in front. Projection drawings stroke precomputed line lists, and assembly projections also add
 * one rectangle snap per component. Every render path gathers snap group instances in a shared
 * list and widens a nullable bounds rectangle by reference. When the caller supplies a result
 * object, that list and those bounds become a partitioning tree plus a flat snap array.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    partial class BoardRenderingService : IBoardRenderingService
    {
        /// <summary>
        /// Copper is painted in the full drawing colour, while cutouts and board holes are painted
        /// in the background colour so they erase copper already drawn beneath them. Any other mode
        /// throws.
        /// </summary>
        private Color GetRenderingModeColor(PrimitiveRenderingMode mode, Color fullDrawingColor, Color backgroundColor)
        {
            switch (mode)
            {
                case PrimitiveRenderingMode.Copper: return fullDrawingColor;
                case PrimitiveRenderingMode.CopperCutout: return backgroundColor;
                case PrimitiveRenderingMode.BoardHole: return backgroundColor;
            }
            throw new Exception();
        }

        /// <summary>
        /// Strokes one arc primitive. Either its own thickness and mode colour are used, or the
        /// shared simplified line style is used. A sweep of nearly 360 degrees is drawn as a whole
        /// ellipse rather than an arc.
        /// </summary>
        private void RenderPrimitiveArc(RenderingContext context, BoardGeometryArc arc, PrimitiveRenderingMode mode, BoardFabricationViewDrawingMode drawingMode,
            LineStyle simplifiedDrawingLineStyle, Color fullDrawingColor, Color backgroundColor, double? arcSizeDeflation)
        {
            LineStyle arcLineStyle;
            // A deflation value forces the computed style even in simplified mode, because the
            // stroke must shrink by that amount.
            if (drawingMode == BoardFabricationViewDrawingMode.Full || arcSizeDeflation != null)
            {
                double thickness = arc.Thickness;
                if (arcSizeDeflation != null)
                {
                    // The stroke loses the deflation on both of its edges, so thickness 0.5 with
                    // deflation 0.1 becomes 0.5 - 0.2 = 0.3.
                    thickness -= arcSizeDeflation.Value * 2;
                }
                arcLineStyle = new LineStyle()
                {
                    Color = GetRenderingModeColor(mode, fullDrawingColor, backgroundColor),
                    Thickness = thickness,
                };
            }
            else
            {
                arcLineStyle = simplifiedDrawingLineStyle;
            }

            StreamGeometryWrapper wrapper = StreamGeometryWrapper.Create(context, componentCompositionService);
            // Treats the arc as a full circle when the sweep falls short of 360 by under 0.01
            // degrees. For example, start 0 and end 359.995 give 0.005, which takes this branch.
            if (360 - (arc.EndAngle - arc.StartAngle) < 0.01)
            {
                double currRadius = arc.Radius;
                if (arcSizeDeflation != null)
                {
                    // Only the radius is shrunk here, by the deflation once, which matches the
                    // halved stroke loss of each edge.
                    currRadius -= arcSizeDeflation.Value;
                }

                wrapper.BeginFigure(arc.Center, false, true);
                // The same current radius is passed for both size axes, so the figure is circular.
                wrapper.AddEllipse(arc.Center, new Size(currRadius, currRadius), false);
            }
            else
            {
                // The endpoints come from evaluating the circle at the start and end angles. The
                // arc runs clockwise between them.
                Point startArcPoint = mathService.EvaluateCircle(arc.Center, arc.Radius, arc.StartAngle);
                Point endArcPoint = mathService.EvaluateCircle(arc.Center, arc.Radius, arc.EndAngle);
                wrapper.BeginFigure(startArcPoint, false, false);
                // The large-arc flag is set when the sweep exceeds 180 degrees, for example 10 to
                // 250 gives 240. Without it the shorter of the two possible arcs would be drawn.
                wrapper.ArcTo(endArcPoint, arc.Radius, Math.Abs(arc.EndAngle - arc.StartAngle) > 180, SweepDirection.Clockwise, true);
            }

            wrapper.Draw(arcLineStyle, null);
        }

        /// <summary>
        /// Maps a view direction to the body projection plane plus a mirror flag. Opposite views
        /// share one plane and differ only by the flag: Top/Bottom share Top, Front/Back share
        /// Back, and Left/Right share Right. Bottom, Back and Left are the mirrored views, and an
        /// unknown view throws.
        /// </summary>
        private void GetComponentBodyProjectionOnSideView(BoardAssemblyViewSide viewSide,
            out ComponentBodyProjectionSide projectionSide, out bool flipViewDirection)
        {
            if (viewSide == BoardAssemblyViewSide.Top)
            {
                projectionSide = ComponentBodyProjectionSide.Top;
                flipViewDirection = false;
            }
            else if (viewSide == BoardAssemblyViewSide.Bottom)
            {
                projectionSide = ComponentBodyProjectionSide.Top;
                flipViewDirection = true;
            }
            else if (viewSide == BoardAssemblyViewSide.Front)
            {
                projectionSide = ComponentBodyProjectionSide.Back;
                flipViewDirection = false;
            }
            else if (viewSide == BoardAssemblyViewSide.Back)
            {
                projectionSide = ComponentBodyProjectionSide.Back;
                flipViewDirection = true;
            }
            else if (viewSide == BoardAssemblyViewSide.Left)
            {
                projectionSide = ComponentBodyProjectionSide.Right;
                flipViewDirection = true;
            }
            else if (viewSide == BoardAssemblyViewSide.Right)
            {
                projectionSide = ComponentBodyProjectionSide.Right;
                flipViewDirection = false;
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Draws the given points as red line segments three units thick, so an edge approximation
        /// can be checked on screen.
        /// </summary>
        private void DebugDrawApproximation(RenderingContext context, IEnumerable<Point> points)
        {
            StreamGeometryWrapper wrapper = StreamGeometryWrapper.Create(context, componentCompositionService);
            polygonRenderingHelper.RenderPolySegments(wrapper, points.Select(x => new DrawingPolySegment() { Kind = PolySegmentKind.Line, Point = x}), true);

            wrapper.Draw(new LineStyle() { Color = Colors.Red, Thickness = 3 }, null);
        }

        /// <summary>
        /// Renders a side elevation in painter's order. Components behind the board contour go
        /// first, then the board slab, then components in front, so the slab hides what lies behind
        /// it. Snap bounds and groups accumulate across all three passes.
        /// </summary>
        private void RenderSideBoardAssemblyDrawing(RenderingContext context,
            BoardSnapDataConstructionResult snapData,
            Rect? clipRect,
            DrawingDocument document, BoardAssemblyViewSide viewSide,
            LineStyle boardLineStyle, FillStyle boardFillStyle,
            LineStyle componentsLineStyle, FillStyle componentsFillStyle, ViewComponentDisplaySettings viewComponentDisplaySettings, Dictionary<String, ComponentDisplaySettings> componentDisplaySettings)
        {
            BoardAssemblyInformation boardData = document.BoardAssemblyInformation;
            ComponentBodyProjectionSide projectionSide;
            bool flipViewDirection;
            GetComponentBodyProjectionOnSideView(viewSide, out projectionSide, out flipViewDirection);

            // The sort order from the viewer's distance is kept through the split, so each list is
            // still drawn far to near.
            IEnumerable<DrawingComponent> allComponents = SortComponentsByDistanceFromViewerForSideView(boardData.ComponentTypes, projectionSide, flipViewDirection);

            // Only the first polygon of the board edge approximation is used as the contour for
            // the front/back split. First throws if the approximation yields no polygons.
            IEnumerable<Point> boardBoundsPoly = GetBoardEdgesApproximation(boardData, true).First();

            List<DrawingComponent> backComponents = new List<DrawingComponent>();
            List<DrawingComponent> frontComponents = new List<DrawingComponent>();
            SplitComponentsByContourForSideView(allComponents, boardBoundsPoly, projectionSide, flipViewDirection, backComponents, frontComponents);

            Rect? snapsBounds = null;
            List<DrawingSnapGroupInstance> snaps = new List<DrawingSnapGroupInstance>();

            // A single variant finder serves both component passes, so variant lookups run against
            // the same document.
            VariantFinder vf = new VariantFinder(document);

            RenderBoardComponentsOnSideView(document, context, clipRect, boardData, backComponents,
                projectionSide, flipViewDirection, componentsLineStyle, componentsFillStyle, ref snapsBounds, snaps, viewComponentDisplaySettings, componentDisplaySettings, vf);

            RenderBoardShapeOnSideView(context, boardData, projectionSide, flipViewDirection,
                boardLineStyle, boardFillStyle, ref snapsBounds, snaps);

            RenderBoardComponentsOnSideView(document, context, clipRect, boardData, frontComponents,
                projectionSide, flipViewDirection, componentsLineStyle, componentsFillStyle, ref snapsBounds, snaps, viewComponentDisplaySettings, componentDisplaySettings, vf);

            if (snapData != null)
            {
                // With no snaps gathered, the bounds fall back to a zero-size rectangle at the
                // origin before inflation, so the tree still gets valid bounds.
                Rect estimatedBounds = InflateGroupBounds(snapsBounds ?? new Rect());
                snapData.SnapsPartitioningTree = BuildTreeFromSnapGroupInstances(snaps, estimatedBounds);
                snapData.AllSnaps = BuildSnapsFlatListFromSnapGroupInstances(snaps).ToArray();
            }
        }

        /// <summary>
        /// Turns collected snap groups into the caller's result: a partitioning tree over the
        /// inflated bounds and a flat array of all snaps. Nothing is built when the result object
        /// is null.
        /// </summary>
        private void BuildSnapData(BoardSnapDataConstructionResult snapData, Rect? snapsBounds, List<DrawingSnapGroupInstance> snaps)
        {
            if (snapData != null)
            {
                Rect estimatedBounds = InflateGroupBounds(snapsBounds ?? new Rect());
                snapData.SnapsPartitioningTree = BuildTreeFromSnapGroupInstances(snaps, estimatedBounds);
                snapData.AllSnaps = BuildSnapsFlatListFromSnapGroupInstances(snaps).ToArray();
            }
        }

        /// <summary>
        /// Draws a stored projection view for the view's side and fills snap data. It returns
        /// without drawing when the view has no projection info.
        /// </summary>
        public void RenderBoardProjectionDrawing(RenderingContext context,
            BoardSnapDataConstructionResult snapData,
            BoardProjectionView view,
            LineStyle lineStyle, FillStyle fillStyle)
        {
            BoardProjectionInformation projectionInfo = view.ProjectionInfo;
            if (projectionInfo == null)
            {
                return;
            }

            ProjectionDrawingData projectionData = projectionInfo.GetBoardAssemblyProjectionData(view.ViewSide);
            Rect? snapsBounds = null;
            List<DrawingSnapGroupInstance> snaps = new List<DrawingSnapGroupInstance>();

            // The view side's name becomes the snap group id, so snaps from different sides can be
            // told apart.
            RenderingProjectionDrawing(context,
                            lineStyle, fillStyle,
                            projectionData,
                            ref snapsBounds, snaps, view.ViewSide.ToString());

            BuildSnapData(snapData, snapsBounds, snaps);
        }

        /// <summary>
        /// Computes a component's body rectangle in side-view coordinates: horizontal position
        /// along the board, vertical extent from Z height, then shifted by the board origin and
        /// mirrored for Left and Back views.
        /// </summary>
        private Rect GetComponentProjectionBoundsForSideView(BoardAssemblyView view, DrawingComponent component)
        {
            ComponentBodyProjectionSide projectionSide;
            bool flipViewDirection;
            GetComponentBodyProjectionOnSideView(view.ViewSide, out projectionSide, out flipViewDirection);


            // Height, body bounds and MinZ come from the component's type, so every instance of
            // that type shares the same body extents.
            double currHeight = component.ParentComponentType.Height;

            Rect currBoundingBox = component.ParentComponentType.BodiesBoundingBox;
            double minZ = component.ParentComponentType.MinZ;

            double boardThickness = view.Document.BoardAssemblyInformation.BoardThickness;

            Transform compTransform = new RotateTransform(component.Rotation);
            // Rotating before projecting makes the horizontal extent reflect the placed
            // orientation. The rotation is applied about the origin, in degrees.
            currBoundingBox = compTransform.TransformBounds(currBoundingBox);

            Rect compBounds = new Rect();
            // For Top or Bottom projection neither inner branch matches, so the result stays the
            // zero-size rectangle created above.
            if (component.BoardSide == BoardSide.Top)
            {

                if (projectionSide == ComponentBodyProjectionSide.Back)
                {

                    // Back projection keeps the X extent (Left and Width). A top-side body rises
                    // from MinZ upward by its height.
                    compBounds = new Rect(
                       currBoundingBox.Left,
                       minZ,
                       currBoundingBox.Width,
                       currHeight
                       );
                }
                else if (projectionSide == ComponentBodyProjectionSide.Right)
                {
                    // Right projection uses the Y extent (Top and Height) as the horizontal axis.
                    compBounds
                        = new Rect(
                        currBoundingBox.Top,
                        minZ,
                        currBoundingBox.Height,
                        currHeight
                        );
                }
            }
            else
            {
                // Bottom-side bodies hang below the board underside. For example, thickness 1.6,
                // height 2 and MinZ 0 give Y = -1.6 - 2 - 0 = -3.6, so the body spans -3.6 to
                // -1.6.
                if (projectionSide == ComponentBodyProjectionSide.Back)
                {
                    compBounds = new Rect(
                        currBoundingBox.Left,
                        -boardThickness - currHeight - minZ,
                        currBoundingBox.Width,
                        currHeight
                       );
                }
                else if (projectionSide == ComponentBodyProjectionSide.Right)
                {
                    compBounds = new Rect(
                        currBoundingBox.Top,
                        -boardThickness - currHeight - minZ,
                        currBoundingBox.Height,
                        currHeight
                        );
                }
            }

            // Only the X of the projected location is used below. The vertical placement is
            // already fixed by the Z extents above.
            Point projPoint = GetProjectedBoardPoint(component.Location, projectionSide, component.BoardSide,
                                                    boardThickness);

            TransformGroup finalTransform = new TransformGroup();
            // The group applies its children in order: subtract the board origin on the axis this
            // view shows, then add the component's projected position.
            if (view.ViewSide == BoardAssemblyViewSide.Front || view.ViewSide == BoardAssemblyViewSide.Back)
            {
                finalTransform.Children.Add(new TranslateTransform(-view.AssemblyProjectionInfo.BoardOrigin.X, 0));
            }
            else if (view.ViewSide == BoardAssemblyViewSide.Right || view.ViewSide == BoardAssemblyViewSide.Left)
            {
                finalTransform.Children.Add(new TranslateTransform(-view.AssemblyProjectionInfo.BoardOrigin.Y, 0));
            }
            finalTransform.Children.Add(new TranslateTransform(projPoint.X, 0));
            // Mirroring about X = 0 comes last, after both shifts, so Left and Back views read
            // right to left, matching the mirror flag these views get.
            if (view.ViewSide == BoardAssemblyViewSide.Left || view.ViewSide == BoardAssemblyViewSide.Back)
            {
                finalTransform.Children.Add(new ScaleTransform(-1, 1));
            }

            compBounds = finalTransform.TransformBounds(compBounds);

            return compBounds;
        }

        /// <summary>
        /// Adds one snap group per component: a single rectangle snap tagged as component bounds,
        /// identified by the designator, and folded into the running snap bounds.
        /// </summary>
        private void AddBoardComponentSnapsOnSideView(RenderingContext context, BoardAssemblyView view, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snapGroups)
        {
            BoardAssemblyInformation boardData = view.Document.BoardAssemblyInformation;

            foreach (DrawingComponent component in EnumerateAllComponentsForSideView(boardData.ComponentTypes))
            {
                List<DrawingSnapPrimitive> snaps = new List<DrawingSnapPrimitive>();
                // Computed through the same projection as the side view, so the snap rectangle
                // lines up with the component body at its projected position.
                Rect compBounds = GetComponentProjectionBoundsForSideView(view, component);

                DrawingSnapPrimitive snapComponent = new DrawingSnapPrimitive() { SnapType = DrawingSnapType.Rectangle, SnapDesignation = DrawingSnapDesignation.ComponentBounds, Points = new Point[4] { compBounds.TopLeft, compBounds.TopRight, compBounds.BottomRight, compBounds.BottomLeft } };
                snaps.Add(snapComponent);

                DrawingSnapGroup snapGroup = new DrawingSnapGroup()
                {
                    SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(snaps, compBounds),
                    Snaps = snaps,
                };
                // The rectangle is already in view coordinates, so the instance carries no
                // translation, rotation or flip.
                DrawingSnapGroupInstance snapInstance = new DrawingSnapGroupInstance()
                {
                    Group = snapGroup,
                    Translation = new Vector(),
                    Rotation = 0,
                    FlipViewDirection = false,
                    Bounds = compBounds,
                    Id = component.Designator,
                };
                snapGroups.Add(snapInstance);

                // A null running bounds means no snaps exist yet; it is seeded with this
                // rectangle, otherwise the union grows it.
                if (snapsBounds == null)
                {
                    snapsBounds = compBounds;
                }
                else
                {
                    snapsBounds = Rect.Union(snapsBounds.Value, compBounds);
                }
            }
        }

        /// <summary>
        /// Draws the assembly projection for one side, then adds component rectangle snaps from the
        /// view's components. It returns early when projection info or data for that side is
        /// missing.
        /// </summary>
        public void RenderBoardAssemblyProjectionDrawing(RenderingContext context, DrawingDocument document,
            BoardSnapDataConstructionResult snapData,
            LineStyle lineStyle, FillStyle fillStyle,
            BoardAssemblyView view, BoardAssemblyProjectionSide side)
        {
            if (view.AssemblyProjectionInfo == null)
            {
                return;
            }
            ProjectionDrawingData projectionData = view.AssemblyProjectionInfo.GetBoardAssemblyProjectionData(side);
            if (projectionData == null)
            {
                return;
            }

            Rect? snapsBounds = null;
            List<DrawingSnapGroupInstance> snaps = new List<DrawingSnapGroupInstance>();

            RenderingProjectionDrawing(context,
                            lineStyle, fillStyle,
                            projectionData,
                            ref snapsBounds, snaps, side.ToString());


            // Component snaps are added after the projection lines, so the running bounds grow
            // from the projection's bound to cover the components.
            AddBoardComponentSnapsOnSideView(context, view, ref snapsBounds, snaps);

            BuildSnapData(snapData, snapsBounds, snaps);
        }

        /// <summary>
        /// Strokes each projection line as its own geometry. When a snap list is given, it adds one
        /// group with a line snap and two endpoint snaps per line, under the given id.
        /// </summary>
        private void RenderingProjectionDrawing(RenderingContext context, LineStyle lineStyle, FillStyle fillStyle, ProjectionDrawingData projectionData, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snaps, string snapGroupInstanceID)
        {
            if (projectionData == null)
            {
                return;
            }

            foreach (DrawingLine line in projectionData.DrawingLines)
            {
                StreamGeometryWrapper lineGeometry = StreamGeometryWrapper.Create(context, componentCompositionService);
                lineGeometry.BeginFigure(line.Start, true, false);
                lineGeometry.LineTo(line.End, true, true);
                lineGeometry.Draw(lineStyle, fillStyle);
            }

            if (snaps != null)
            {
                // This replaces any previous snap bounds rather than uniting with them. Callers
                // pass in null before this call.
                snapsBounds = projectionData.Bound;

                List<DrawingSnapPrimitive> drawingSnaps = new List<DrawingSnapPrimitive>();
                // Each line yields three primitives, so 10 lines give 30 snaps, and endpoints
                // shared by adjacent lines appear twice.
                foreach (DrawingLine line in projectionData.DrawingLines)
                {
                    DrawingSnapPrimitive lineSnap = new DrawingSnapPrimitive() { SnapType = DrawingSnapType.Line, Points = new Point[2] { line.Start, line.End } };
                    DrawingSnapPrimitive lineStartSnap = new DrawingSnapPrimitive() { SnapType = DrawingSnapType.Point, Points = new Point[1] { line.Start } };
                    DrawingSnapPrimitive lineEndSnap = new DrawingSnapPrimitive() { SnapType = DrawingSnapType.Point, Points = new Point[1] { line.End } };

                    drawingSnaps.Add(lineSnap);
                    drawingSnaps.Add(lineStartSnap);
                    drawingSnaps.Add(lineEndSnap);
                }
                DrawingSnapGroup snapGroup = new DrawingSnapGroup()
                {
                    SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(drawingSnaps, projectionData.Bound),
                    Snaps = drawingSnaps,
                };
                DrawingSnapGroupInstance snapInstance = new DrawingSnapGroupInstance()
                {
                    Group = snapGroup,
                    Translation = new Vector(),
                    Rotation = 0,
                    FlipViewDirection = false,
                    Bounds = projectionData.Bound,
                    Id = snapGroupInstanceID,
                };
                snaps.Add(snapInstance);
            }
        }

        /// <summary>
        /// Lists the rectangle's four corners as line segments, in TopLeft, TopRight, BottomRight,
        /// BottomLeft order, without repeating the first corner at the end.
        /// </summary>
        private IEnumerable<DrawingPolySegment> GetPolySegmentsFromRect(Rect rect)
        {
            List<DrawingPolySegment> result = new List<DrawingPolySegment>()
            {
                new DrawingPolySegment() { Kind = PolySegmentKind.Line, Point = rect.TopLeft },
                new DrawingPolySegment() { Kind = PolySegmentKind.Line, Point = rect.TopRight },
                new DrawingPolySegment() { Kind = PolySegmentKind.Line, Point = rect.BottomRight },
                new DrawingPolySegment() { Kind = PolySegmentKind.Line, Point = rect.BottomLeft },
            };
            return result;
        }

        /// <summary>
        /// Builds one snap group for a rectangle's outline, keyed by the instance id, and widens
        /// the running bounds by the inflated rectangle.
        /// </summary>
        private void MakeSnapsForRect(Rect rect, String instanceId, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snapInstances)
        {
            // Rect.Empty has an infinite negative width, so an empty or unbounded rectangle adds
            // no snaps.
            if (double.IsInfinity(rect.Width) || double.IsInfinity(rect.Width))
            {
                return;
            }
            List<DrawingSnapPrimitive> snaps = new List<DrawingSnapPrimitive>();
            MakeSnapsForContour(snaps, GetPolySegmentsFromRect(rect), null, false);

            Rect estimatedBounds = rect;
            // The inflated rectangle is used for the tree, the instance bounds and the running
            // union alike, so all three agree.
            estimatedBounds = InflateGroupBounds(estimatedBounds);

            if (snapsBounds == null)
            {
                snapsBounds = estimatedBounds;
            }
            else
            {
                snapsBounds = Rect.Union(snapsBounds.Value, estimatedBounds);
            }
            DrawingSnapGroup snapGroup = new DrawingSnapGroup()
            {
                SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(snaps, estimatedBounds),
                Snaps = snaps,
            };
            DrawingSnapGroupInstance snapInstance = new DrawingSnapGroupInstance()
            {
                Group = snapGroup,
                Translation = new Vector(),
                Rotation = 0,
                FlipViewDirection = false,
                Bounds = estimatedBounds,
                Id = instanceId,
            };

            snapInstances.Add(snapInstance);
        }

        /// <summary>
        /// Draws the board as a slab spanning Y from minus the board thickness to zero, which
        /// matches top-side bodies starting at MinZ and bottom-side bodies ending at minus the
        /// thickness. It also registers the slab's outline as snaps.
        /// </summary>
        private void RenderBoardShapeOnSideView(RenderingContext context,
            BoardAssemblyInformation data, ComponentBodyProjectionSide projectionSide, bool flipViewDirection,
            LineStyle lineStyle, FillStyle fillStyle, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snapInstances)
        {
            Rect boardRect;
            if (projectionSide == ComponentBodyProjectionSide.Back)
            {
                boardRect = new Rect(
                        data.BoardOutlineBounds.Left,
                        -data.BoardThickness,
                        data.BoardOutlineBounds.Width,
                        data.BoardThickness
                        );
            }
            else if (projectionSide == ComponentBodyProjectionSide.Right)
            {
                // Bottom minus Height equals the outline's Top, so for bounds Top 5 and Height 40
                // the slab spans X 5 to 45. This uses the same Y extent as right-projected
                // components.
                boardRect = new Rect(
                        data.BoardOutlineBounds.Bottom - data.BoardOutlineBounds.Height,
                        -data.BoardThickness,
                        data.BoardOutlineBounds.Height,
                        data.BoardThickness
                        );
            }
            else
            {
                // Only Back and Right planes have a slab; a Top plane throws.
                throw new Exception();
            }

            DrawingContextWrapper dcWrapper = DrawingContextWrapper.Create(context, componentCompositionService);
            dcWrapper.DrawRectangle(boardRect, lineStyle, fillStyle);

            MakeSnapsForRect(boardRect, "BoardOutline", ref snapsBounds, snapInstances);
        }


        /// <summary>
        /// Renders a top or bottom plan view in layers: components in one pass, board shape,
        /// optional holes, optional silk screen, then a second component pass, so later layers
        /// cover earlier ones.
        /// </summary>
        private void RenderFlatBoardAssemblyDrawing(RenderingContext context, DrawingContextWrapper wrapper, BoardSnapDataConstructionResult snapData,
            Rect? clipRect,
            DrawingDocument document, BoardAssemblyViewSide viewSide, double scale,
            LineStyle boardLineStyle, FillStyle boardFillStyle,
            LineStyle componentsLineStyle, FillStyle componentsFillStyle,
            ViewComponentDisplaySettings viewComponentDisplaySettings, Dictionary<string, ComponentDisplaySettings> componentDisplaySettings,
            HoleDisplayMode holeDisplayMode, double minHoleSize, bool showSilkScreen, StreamGeometryWrapper boundsClip)
        {
            BoardAssemblyInformation boardData = document.BoardAssemblyInformation;

            // The edge approximation is materialised once and shared by both component passes.
            IEnumerable<Point>[] boardEdgesPolySegments = GetBoardEdgesApproximation(document.BoardAssemblyInformation, false).ToArray();

            BoardSide viewUpperSide;
            BoardSide viewLowerSide;
            BoardSide bottomSide;
            bool isBottomView;
            // The bottom view swaps which board side counts as upper. bottomSide takes the same
            // value as viewUpperSide in both branches.
            if (viewSide == BoardAssemblyViewSide.Top)
            {
                viewUpperSide = BoardSide.Top;
                viewLowerSide = BoardSide.Bottom;
                bottomSide = BoardSide.Top;
                isBottomView = false;
            }
            else if (viewSide == BoardAssemblyViewSide.Bottom)
            {
                viewUpperSide = BoardSide.Bottom;
                viewLowerSide = BoardSide.Top;
                bottomSide = BoardSide.Bottom;
                isBottomView = true;
            }
            else
            {
                throw new Exception();
            }

            Rect? snapsBounds = null;
            List<DrawingSnapGroupInstance> snaps = new List<DrawingSnapGroupInstance>();

            // The first pass is given the side facing away from the viewer, so those components
            // sit under the board shape drawn next.
            RenderBoardComponentsFlat(document, context, boardData, clipRect,
                viewLowerSide, viewUpperSide, isBottomView,
                scale, boardEdgesPolySegments,
                componentsLineStyle, componentsFillStyle, viewComponentDisplaySettings, componentDisplaySettings, ref snapsBounds, snaps);

            RenderBoardShapeFlat(context, boardData.BoardBoundsTop, boardData.BoardOutline, boardData.Cutouts,
                boardLineStyle, boardFillStyle, ref snapsBounds, snaps);

            if (holeDisplayMode != HoleDisplayMode.NoHoles)
            {
                // Holes are drawn with the component line style and the board fill style, and the
                // minimum hole size is passed along with the display mode.
                RenderBoardHolesForAssemblyDrawing(context, clipRect, boardData.Holes, holeDisplayMode, minHoleSize, componentsLineStyle, boardFillStyle, ref snapsBounds, snaps);
            }

            if (showSilkScreen)
            {
                RenderBoardAssemblySilkScreen(context, wrapper, clipRect, document, viewSide, componentsLineStyle, componentsFillStyle, boundsClip);
            }

            // The second pass is given the side facing the viewer and draws it last, so those
            // components sit over the board, holes and silk screen.
            RenderBoardComponentsFlat(document, context, boardData, clipRect,
                bottomSide, viewUpperSide, isBottomView,
                scale, boardEdgesPolySegments,
                componentsLineStyle, componentsFillStyle, viewComponentDisplaySettings, componentDisplaySettings, ref snapsBounds, snaps);

            if (snapData != null)
            {
                // Same conversion as BuildSnapData: missing bounds fall back to a zero rectangle,
                // then the tree and flat array are built.
                Rect estimatedBounds = InflateGroupBounds(snapsBounds ?? new Rect());
                snapData.SnapsPartitioningTree = BuildTreeFromSnapGroupInstances(snaps, estimatedBounds);
                snapData.AllSnaps = BuildSnapsFlatListFromSnapGroupInstances(snaps).ToArray();
            }
        }
    }
}
