/*
 * Computes bounds for board primitive geometry (arcs, rounded rectangles called unis, and
 * polygons), finds unis wholly covered by other unis, draws primitives through a
 * DrawingContextWrapper, and merges copper shapes into one region. RenderPrimitiveGeometry culls
 * an item against the clip rectangle and sends each arc, uni and polygon to a render method. Each
 * render method either draws its own stream geometry at once or appends figures to a geometry the
 * caller passed in, which the caller then draws. For merging, arcs and unis become arc-and-line
 * contours, the geometry service turns them into polylines, and the PCB server's contour utilities
 * union them as integer-scaled contours. Hidden-uni detection sorts unis by their axis-aligned
 * bounds so a left-to-right sweep can stop early.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using DXP;
using PCB;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Rect = System.Windows.Rect;
using Point = System.Windows.Point;
using System.Windows.Media;


namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    /// <summary>
    /// Exported to MEF under its own concrete type; the imported geometryService is used only to
    /// approximate arc segments as polylines when shapes are merged.
    /// </summary>
    [Export(typeof(RenderPrimitiveGeometryService))]
    internal class RenderPrimitiveGeometryService
    {
        [Import]
        IGeometryService geometryService;

        /// <summary>
        /// Returns the bounding square of the whole circle, whatever the start and end angles, and
        /// does not add the arc's thickness. For example, center (5,5) and radius 2 give the
        /// rectangle from (3,3) to (7,7).
        /// </summary>
        public Rect GetBoardGeometryArcBounds(BoardGeometryArc arc)
        {
            Point center = arc.Center;
            Vector vector = new Vector(arc.Radius, arc.Radius);
            return new Rect(center - vector, center + vector);
        }

        public Rect GetBoardGeometryPolygonBounds(BoardGeometryPolygon polygon)
        {
            // The first point seeds a zero-size rectangle and each later point is unioned into it.
            // When there are no contours or points at all, the default Rect is returned: zero
            // size, located at the origin.
            bool isFirst = true;
            Rect rect = default(Rect);
            foreach (Point[] contour in polygon.Contours)
                foreach (Point point in contour)
                {
                    if (isFirst)
                    {
                        rect = new Rect(point, new Size());
                        isFirst = false;
                    }
                    else
                        rect.Union(new Rect(point, new Size()));
                }

            return rect;
        }

        /// <summary>
        /// Builds the uni's rectangle centered on the origin, rotates it by the direction angle,
        /// takes the axis-aligned bounds of the rotated shape, and then moves that to the uni's
        /// location. The caller's transform is reused, and its Angle is overwritten. Example: size
        /// 4×2 with direction (0,1) gives an angle of 90°, so the bounds are 2 wide and 4 tall
        /// around Location.
        /// </summary>
        public Rect GetBoardGeometryUniBounds(RotateTransform workingTransform, BoardGeometryUni uni)
        {
            Vector v = (Vector)uni.Size * 0.5;
            Point p1 = (Point)(-v);
            Point p2 = (Point)v;
            Rect rect = new Rect(p1, p2);
            double angle = MathService.ToDegrees(Math.Atan2(uni.Direction.Y, uni.Direction.X));
            workingTransform.Angle = angle;
            rect = workingTransform.TransformBounds(rect);
            rect.Offset((Vector)uni.Location);
            return rect;
        }

        /// <summary>
        /// Keeps the first uni's rectangle unrotated at its location. The second uni's half-size
        /// corners are rotated by the difference between the two direction angles and then moved to
        /// the second uni's location. Only the two corners that come from -v and +v are tested
        /// against the first rectangle. The shared transform's Angle is overwritten.
        /// </summary>
        public bool UniContainsUni(RotateTransform workingTransform, BoardGeometryUni one, BoardGeometryUni two)
        {
            Vector v = (Vector)one.Size * 0.5;
            Point p1 = (Point)(-v);
            Point p2 = (Point)v;
            Rect rect = new Rect(p1, p2);
            rect.Offset((Vector)one.Location);

            double angle1 = MathService.ToDegrees(Math.Atan2(one.Direction.Y, one.Direction.X));
            double angle2 = MathService.ToDegrees(Math.Atan2(two.Direction.Y, two.Direction.X)) - angle1;

            workingTransform.Angle = angle2;
            v = (Vector)two.Size * 0.5;
            p1 = (Point)(-v);
            p2 = (Point)v;
            p1 = workingTransform.Transform(p1);
            p2 = workingTransform.Transform(p2);
            p1 += (Vector)two.Location;
            p2 += (Vector)two.Location;

            return rect.Contains(p1) && rect.Contains(p2);
        }

        /// <summary>
        /// Items with counter holes take their bounds from the item's own method and skip the
        /// geometry below.
        /// </summary>
        public Rect GetPrimitiveGeometryItemBounds(BoardPrimitiveGeometryItem geometryItem)
        {
            if (geometryItem.CounterHoles != null)
                return geometryItem.GetCounterHoleBounds();

            // The sentinels start inverted so the first bounds always replace them. The one
            // RotateTransform is shared by every uni bounds call in the loop.
            double minX = double.MaxValue;
            double maxX = double.MinValue;
            double minY = double.MaxValue;
            double maxY = double.MinValue;
            RotateTransform rotate = new RotateTransform();

            // Enumerable.Union drops duplicate rectangles, which cannot change the min and max
            // values.
            foreach(Rect bounds in geometryItem.Arcs.Select(GetBoardGeometryArcBounds).Union(
                geometryItem.Unis.Select(x => GetBoardGeometryUniBounds(rotate, x))).Union(
                geometryItem.Polygons.Select(GetBoardGeometryPolygonBounds)))
            {
                minX = Math.Min(minX, bounds.Left);
                minY = Math.Min(minY, bounds.Top);
                maxX = Math.Max(maxX, bounds.Right);
                maxY = Math.Max(maxY, bounds.Bottom);
            }
            // If minX is still the sentinel, the item had no arcs, unis or polygons, and the
            // result is an empty rectangle at the origin.
            if (minX == double.MaxValue)
                return new Rect();
            else
                return new Rect(minX, minY, Math.Max(maxX - minX, 0), Math.Max(maxY - minY, 0));
        }

        /// <summary>
        /// Gathers every copper uni across all primitives and finds those covered by another copper
        /// uni. It strips those unis from each copper item, then drops the items left empty.
        /// Nothing changes when no uni is hidden.
        /// </summary>
        public void CleanHiddenCopperItems(BoardPrimitiveGeometry[] geometryList)
        {
            IEnumerable<BoardGeometryUni> sourceUnis = geometryList.SelectMany(p => p.CopperItems.SelectMany(i => i.Unis));
            IEnumerable<BoardGeometryUni> hiddenUnis = GetHiddenUnis(sourceUnis);
            if (hiddenUnis.Any())
                foreach (BoardPrimitiveGeometry primitive in geometryList)
                {
                    // Only items that have unis are rebuilt. Membership is tested against the set
                    // that GetHiddenUnis returns.
                    foreach (BoardPrimitiveGeometryItem geometry in primitive.CopperItems.Where(x => x.Unis.Length > 0))
                        geometry.Unis = geometry.Unis.Where(x => !hiddenUnis.Contains(x)).ToArray();
                    // This reassigns a deferred Where query, so Empty is checked each time
                    // CopperItems is enumerated, after the Unis arrays have already been replaced.
                    primitive.CopperItems = primitive.CopperItems.Where(x => !x.Empty);
                }
        }

        /// <summary>
        /// Has two modes. With testUnis, a test uni hides any source uni it fully contains. Without
        /// it, source unis hide each other. A null sourceUnis gives an empty result. The set is
        /// returned as-is, so callers get fast Contains checks.
        /// </summary>
        public IEnumerable<BoardGeometryUni> GetHiddenUnis(
            IEnumerable<BoardGeometryUni> sourceUnis, 
            IEnumerable<BoardGeometryUni> testUnis = null)
        {
            HashSet<BoardGeometryUni> hiddenUnis = new HashSet<BoardGeometryUni>();
            Tuple<BoardGeometryUni, Rect>[] orderedUniRects = GetOrderedUniRects(sourceUnis);
            if (orderedUniRects == null)
                return Enumerable.Empty<BoardGeometryUni>();

            RotateTransform workingTransform = new RotateTransform();
            // Each test uni is compared against the sorted sources. Because the sources are
            // ordered by left edge, once a source starts right of the test uni's right edge, no
            // later source can lie inside it, so the inner loop breaks.
            if (testUnis != null)
            {
                foreach (var t2 in GetOrderedUniRects(testUnis))
                {
                    for (int j = 0; j < orderedUniRects.Length; j++)
                    {
                        Tuple<BoardGeometryUni, Rect> t1 = orderedUniRects[j];
                        if (t1 == null)
                            continue;
                        else if (t2.Item2.Right < t1.Item2.Left)
                            break;
                        else if (t2.Item2.Contains(t1.Item2) && UniContainsUni(workingTransform, t2.Item1, t1.Item1))
                        {
                            hiddenUnis.Add(t1.Item1);
                            // Nulling the slot stops a hidden source from being reported again by
                            // another test uni.
                            orderedUniRects[j] = null;
                        }
                    }
                }
            }
            else
            {
                // Each still-visible uni i is checked against the ones after it. The sort order
                // puts any container at or before the unis it contains, so only later entries need
                // checking. Example: two identical rectangles compare equal, and the stable sort
                // keeps input order, so the first one hides the second.
                for (int i = 0; i < orderedUniRects.Length; i++)
                {
                    if (orderedUniRects[i] != null)
                        for (int k = i + 1; k < orderedUniRects.Length; k++)
                            if (orderedUniRects[k] != null)
                            {
                                if (orderedUniRects[i].Item2.Right < orderedUniRects[k].Item2.Left)
                                    break;
                                else if (orderedUniRects[i].Item2.Contains(orderedUniRects[k].Item2) && UniContainsUni(workingTransform, orderedUniRects[i].Item1, orderedUniRects[k].Item1))
                                {
                                    hiddenUnis.Add(orderedUniRects[k].Item1);
                                    // A hidden uni is nulled so it is neither checked again nor
                                    // used as a container for later unis.
                                    orderedUniRects[k] = null;
                                }
                            }
                }
            }
            return hiddenUnis;
        }

        /// <summary>
        /// Pairs each uni with its rotated axis-aligned bounds and sorts the pairs. The result is
        /// an array so GetHiddenUnis can null out entries in place. A null input returns null.
        /// </summary>
        Tuple<BoardGeometryUni, Rect>[] GetOrderedUniRects(IEnumerable<BoardGeometryUni> sourceUnis)
        {
            RotateTransform workingTransform = new RotateTransform();
            if (sourceUnis == null) 
                return null;

            return sourceUnis.Select(u => new Tuple<BoardGeometryUni, Rect>(u, GetBoardGeometryUniBounds(workingTransform, u))).OrderBy(x => x.Item2, new UniRectComparer()).ToArray();
        }

        /// <summary>
        /// Sorts by left edge, then by top edge. For equal left and top, the larger width sorts
        /// first, then the larger height, so a containing rectangle comes before the smaller ones
        /// it contains. Example: two rectangles at (0,0) with widths 4 and 2 put the width-4 one
        /// first.
        /// </summary>
        class UniRectComparer : IComparer<Rect>
        {
            public int Compare(Rect x, Rect y)
            {
                if (x.Left > y.Left)
                    return 1;
                else if (x.Left < y.Left)
                    return -1;

                if (x.Top > y.Top)
                    return 1;
                else if (x.Top < y.Top)
                    return -1;

                if (x.Width > y.Width)
                    return -1;
                else if (x.Width < y.Width)
                    return 1;

                if (x.Height > y.Height)
                    return -1;
                else if (x.Height < y.Height)
                    return 1;

                return 0;
            }
        }


        /// <summary>
        /// When the caller passes no shared geometry, a new one is created and drawNow is true,
        /// meaning the caller must draw it. Otherwise figures are appended to the caller's
        /// geometry, and the caller of the render method draws it later.
        /// </summary>
        StreamGeometryWrapper GetGeometryWrapper(DrawingContextWrapper context, StreamGeometryWrapper current, out bool drawNow)
        {
            drawNow = current == null;
            return current ?? context.CreateStreamGeometry();
        }

        public void RenderPrimitiveGeometry(DrawingContextWrapper wrapper, Rect? clipRect, BoardPrimitiveType primitiveType, BoardPrimitiveGeometryItem item, PrimitiveGeometryRenderingStyle renderingStyle, StreamGeometryWrapper geom = null, IEnumerable<BoardGeometryUni> hiddenUnis = null)
        {
            // Skips the whole item when its bounds do not intersect the clip rectangle. Without a
            // clip rectangle, the item is always rendered.
            if (clipRect.HasValue)
            {
                Rect bounds = GetPrimitiveGeometryItemBounds(item);
                Rect clip = clipRect.Value;
                if (!bounds.IntersectsWith(clip))
                    return;
            }
            
            // The uni rendering mode depends on the primitive type and applies to every uni in the
            // item.
            UniRenderingMode renderingMode = renderingStyle.GetUniMode(primitiveType);
            foreach (BoardGeometryUni boardGeomUni in item.Unis)
            {
                if (hiddenUnis != null && hiddenUnis.Contains(boardGeomUni))
                    continue;
                else if (!renderingStyle.MaskInverted && (renderingMode == UniRenderingMode.Line || (renderingMode == UniRenderingMode.Filled && boardGeomUni.Size.Height == boardGeomUni.Radius * 2)))
                    RenderUniAsLine(wrapper, boardGeomUni, renderingStyle, renderingMode, geom);
                else if (renderingMode == UniRenderingMode.Contour)
                    RenderPrimitiveUniAsContour(wrapper, boardGeomUni, renderingStyle, renderingMode, geom);
                else
                    RenderPrimitiveUni(wrapper, boardGeomUni, renderingStyle, renderingMode);
            }
            
            foreach (BoardGeometryArc boardGeomArc in item.Arcs)
            {
                // For PDF masks, an arc whose radius exceeds half its thickness has a positive
                // inner radius. It is then drawn as a closed ring outline in copper mode. Example:
                // radius 1 and thickness 0.5 give an inner radius of 0.75. Other arcs are stroked
                // along their centerline.
                if (renderingStyle.MaskStrategy == MaskRenderingStrategy.Pdf && boardGeomArc.Radius > boardGeomArc.Thickness / 2)
                    RenderPrimitiveArcAsContour(wrapper, boardGeomArc, renderingStyle.ChangeMode(PrimitiveRenderingMode.Copper), geom);
                else
                    RenderPrimitiveArc(wrapper, boardGeomArc, renderingStyle, geom);
            }

            foreach (BoardGeometryPolygon boardGeomPoly in item.Polygons)
                RenderPrimitivePolygon(wrapper, boardGeomPoly, renderingStyle, geom);
        }

        /// <summary>
        /// Strokes the arc's centerline with the style from GetArcStyle. Drawing happens here only
        /// when no shared geometry was passed in.
        /// </summary>
        void RenderPrimitiveArc(DrawingContextWrapper wrapper, BoardGeometryArc arc, PrimitiveGeometryRenderingStyle renderingStyle, StreamGeometryWrapper geometry)
        {
            LineStyle lineStyle;
            double radius = arc.Radius;
            renderingStyle.GetArcStyle(arc, out lineStyle);

            // For DirectX inverted masks on a non-filled background (unless strict mask geometry
            // is set), the style is cloned before it is widened, so the style object GetArcStyle
            // returned is not modified. It is widened by twice the simplified drawing thickness.
            if (!renderingStyle.StrictMaskGeometry && renderingStyle.MaskInvertedWithNonFilledBackground && renderingStyle.MaskStrategy == MaskRenderingStrategy.DirectX)
            {
                lineStyle = lineStyle.Clone();
                lineStyle.Thickness += renderingStyle.SimplifiedDrawingLineStyle.Thickness * 2;
            }

            bool drawNow;
            geometry = GetGeometryWrapper(wrapper, geometry, out drawNow);
            // A sweep within 0.01° of 360 counts as a full circle and is drawn as an ellipse. For
            // example, 0° to 359.995° is drawn as a circle.
            if (360d - (arc.EndAngle - arc.StartAngle) < 0.01)
                geometry.AddEllipse(arc.Center, new Size(radius, radius), false);
            else
            {
                Point startPoint = MathService.EvaluateCircle(arc.Center, radius, arc.StartAngle);
                Point endPoint = MathService.EvaluateCircle(arc.Center, radius, arc.EndAngle);
                geometry.BeginFigure(startPoint, false, false, 0.0);
                // The large-arc flag is set when the sweep exceeds 180°. For example, start 30°
                // and end 250° gives 220°, so the flag is true.
                geometry.ArcTo(endPoint, arc.Radius, Math.Abs(arc.EndAngle - arc.StartAngle) > 180, SweepDirection.Clockwise, true);
            }
            if (drawNow)
                geometry.Draw(lineStyle, null);
        }


        /// <summary>
        /// Outlines the area covered by a thick arc using the arc's own Thickness. It is stroked
        /// with the simplified drawing line style and no fill.
        /// </summary>
        void RenderPrimitiveArcAsContour(DrawingContextWrapper wrapper, BoardGeometryArc arc, PrimitiveGeometryRenderingStyle renderingStyle, StreamGeometryWrapper geometry)
        {
            bool drawNow;
            geometry = GetGeometryWrapper(wrapper, geometry, out drawNow);
            if (360d - (arc.EndAngle - arc.StartAngle) < 0.01)
            {
                // A full circle becomes two concentric ellipses, at radius plus and radius minus
                // half the thickness. Example: radius 5 and thickness 1 give 5.5 and 4.5.
                double radius = arc.Radius + arc.Thickness / 2;
                geometry.AddEllipse(arc.Center, new Size(radius, radius), false);
                radius = arc.Radius - arc.Thickness / 2;
                geometry.AddEllipse(arc.Center, new Size(radius, radius), true);
            }
            else
            {
                double outerRadius = arc.Radius + arc.Thickness / 2;
                double innerRadius = arc.Radius - arc.Thickness / 2;
                Point outerStart = MathService.EvaluateCircle(arc.Center, outerRadius, arc.StartAngle);
                Point outerEnd = MathService.EvaluateCircle(arc.Center, outerRadius, arc.EndAngle);
                Point innerStart = MathService.EvaluateCircle(arc.Center, innerRadius, arc.StartAngle);
                Point innerEnd = MathService.EvaluateCircle(arc.Center, innerRadius, arc.EndAngle);
                double radius = arc.Thickness / 2;
                // The closed figure runs clockwise along the outer arc, takes a half-thickness cap
                // to the inner end, runs counterclockwise back along the inner arc, and takes a
                // second cap back to the outer start.
                geometry.BeginFigure(outerStart, false, true, 0.0);
                geometry.ArcTo(outerEnd, outerRadius, Math.Abs(arc.EndAngle - arc.StartAngle) > 180, SweepDirection.Clockwise, true);
                geometry.ArcTo(innerEnd, radius, Math.Abs(arc.EndAngle - arc.StartAngle) > 180, SweepDirection.Clockwise, true);
                geometry.ArcTo(innerStart, innerRadius, Math.Abs(arc.EndAngle - arc.StartAngle) > 180, SweepDirection.Counterclockwise, true);
                geometry.ArcTo(outerStart, radius, Math.Abs(arc.EndAngle - arc.StartAngle) > 180, SweepDirection.Clockwise, true);
            }
            if (drawNow)
                geometry.Draw(renderingStyle.SimplifiedDrawingLineStyle, null);
        }

        /// <summary>
        /// Adds each polygon contour as a closed figure. It uses cached geometry data when drawing
        /// standalone, and draws with the polygon line and fill styles.
        /// </summary>
        void RenderPrimitivePolygon(DrawingContextWrapper wrapper, BoardGeometryPolygon poly, PrimitiveGeometryRenderingStyle renderingStyle, StreamGeometryWrapper geom)
        {
            LineStyle lineStyle;
            FillStyle fillStyle;
            renderingStyle.GetPolygonStyle(out lineStyle, out fillStyle);

            // Same widening condition as for arcs, but here the cloned thickness is doubled.
            if (!renderingStyle.StrictMaskGeometry && renderingStyle.MaskInvertedWithNonFilledBackground && renderingStyle.MaskStrategy == MaskRenderingStrategy.DirectX)
            {
                lineStyle = lineStyle.Clone();
                lineStyle.Thickness *= 2;
            }

            bool drawNow;
            geom = GetGeometryWrapper(wrapper, geom, out drawNow);
            // Cached geometry data is only reused and stored when drawing standalone; when
            // appending to shared geometry the figures are always rebuilt and the cache is left
            // as it is.
            if (!drawNow || !geom.SetGeometryData(poly.Cache))
            {
                foreach (Point[] contour in poly.Contours)
                {
                    // Contours with fewer than three points cannot enclose an area and are
                    // skipped.
                    if (contour.Length >= 3)
                    {
                        geom.BeginFigure(contour.First(), true, true, 0.0);
                        foreach (Point pos in contour.Skip(1))
                            geom.LineTo(pos, renderingStyle.PolygonFillMode != BoardFabricationViewPolygonFillMode.Outline, false, 0.0);
                        geom.LineTo(contour.First(), renderingStyle.PolygonFillMode != BoardFabricationViewPolygonFillMode.Outline, false, 0.0);
                    }
                }
                // The freshly built figures are stored in the polygon's cache only on the
                // standalone path.
                if (drawNow)
                    poly.Cache = geom.GetGeometryData();
            }
            if (drawNow)
                geom.Draw(lineStyle, fillStyle);
        }

        
        /// <summary>
        /// Draws the uni in its own frame. It pushes a translation to Location and, only for a
        /// nonzero angle, a rotation. It then draws a rounded rectangle centered on the origin and
        /// pops the transforms in reverse order, so the number of pops always matches the pushes.
        /// </summary>
        void RenderPrimitiveUni(DrawingContextWrapper wrapper, BoardGeometryUni uni, PrimitiveGeometryRenderingStyle renderingStyle, UniRenderingMode uniMode)
        {
            wrapper.PushTranslateTransform(uni.Location);
            Vector uniVector = uni.Direction;
            double angle = MathService.ToDegrees(Math.Atan2(uniVector.Y, uniVector.X));
            if (angle != 0.0)
                wrapper.PushRotateTransform(angle);
            LineStyle lineStyle;
            FillStyle fillStyle;
            double radius;
            Rect rect;
            int signOfDeflation;
            renderingStyle.GetUniStyle(uniMode, uni, out lineStyle, out fillStyle, out signOfDeflation);
            GetUniRect(uni, lineStyle, signOfDeflation, out radius, out rect);
            wrapper.DrawRoundedRectangle(rect, new Size(radius, radius), lineStyle, fillStyle);
            if (angle != 0.0)
                wrapper.PopTransform();
            wrapper.PopTransform();
        }


        /// <summary>
        /// Walks the twelve points from BuildUniGeometry, three per corner: arc start, arc center
        /// and arc end. For corner c, it arcs clockwise from point 3c to point 3c+2 with the given
        /// radius, then draws a straight edge to the next corner's start. The edges are stroked
        /// only when isStroked is true.
        /// </summary>
        void DrawUniGeometry(StreamGeometryWrapper wrapper, double radius, double[] angles, Point[] points, bool isStroked)
        {
            wrapper.BeginFigure(points[0], true, true, 0.0);
            foreach (int corner in Enumerable.Range(0, 4))
            {
                Point point1;
                Point point2;
                Point point3;
                int angleIndex = corner * 2;
                int centerIndex = corner * 3 + 1;
                PolygonRenderingHelper.GetArcPoints(points[centerIndex - 1], points[centerIndex], angles[angleIndex], angles[angleIndex + 1], radius, out point1, out point2, out point3);
                wrapper.ArcTo(points[centerIndex + 1], radius, false, SweepDirection.Clockwise, true);
                // The modulo wraps the last edge back to points[0]; at the last corner centerIndex is
                // 10, so (10 + 2) % 12 = 0.
                Point point = points[(centerIndex + 2) % points.Length];
                wrapper.LineTo(point, isStroked, false, 0.0);
            }
        }

        /// <summary>
        /// Builds the rounded rectangle with the style's deflation applied and adds it as a figure.
        /// Cached geometry is reused only when drawing standalone. Edges are stroked unless the
        /// mode is Filled.
        /// </summary>
        void RenderPrimitiveUniAsContour(DrawingContextWrapper wrapper, BoardGeometryUni uni, PrimitiveGeometryRenderingStyle renderingStyle, UniRenderingMode uniMode, StreamGeometryWrapper geom)
        {
            LineStyle lineStyle;
            FillStyle fillStyle;
            int signOfDeflation;
            renderingStyle.GetUniStyle(uniMode, uni, out lineStyle, out fillStyle, out signOfDeflation);
            double radius;
            double[] angles;
            Point[] points;
            BuildUniGeometry(uni, lineStyle, signOfDeflation, out radius, out angles, out points);
            
            bool drawNow;
            geom = GetGeometryWrapper(wrapper, geom, out drawNow);
            if (!drawNow || !geom.SetGeometryData(uni.Cache))
            {
                DrawUniGeometry(geom, radius, angles, points, uniMode != UniRenderingMode.Filled);
                if (drawNow)
                    uni.Cache = geom.GetGeometryData();
            }
            if (drawNow)
            {
                // Unnamed, so the snaps go to the item's open group (the snap mode names no
                // inner/outer dimension; the true-size outline below gives the real one).
                using (wrapper.ProcessSnapItem(null, null, DrawingSnapDesignation.None, SnapRenderingMode.Full))
                    geom.Draw(lineStyle, fillStyle);

                // When deflation changed the shape and the wrapper is collecting snaps, a second
                // uncached outline is drawn at the uni's true size (sign 0) in a new geometry.
                if (signOfDeflation != 0 && wrapper.IsSnap)
                {
                    BuildUniGeometry(uni, lineStyle, 0, out radius, out angles, out points);
                    geom = wrapper.CreateStreamGeometry();
                    DrawUniGeometry(geom, radius, angles, points, uniMode != UniRenderingMode.Filled);
                    geom.Draw(lineStyle, fillStyle);
                }
            }
        }

        /// <summary>
        /// Reduces a uni to a centerline between the centers of its end caps. Example: width 10 and
        /// radius 2 give local endpoints (-3,0) and (3,0), which are rotated by the direction angle
        /// and moved to Location.
        /// </summary>
        void RenderUniAsLine(DrawingContextWrapper wrapper, BoardGeometryUni uni, PrimitiveGeometryRenderingStyle renderingStyle, UniRenderingMode uniMode, StreamGeometryWrapper geom)
        {
            Point p1 = new Point(uni.Size.Width * -0.5 + uni.Radius, 0);
            Point p2 = new Point(uni.Size.Width * 0.5 - uni.Radius, 0);
            double angle = MathService.ToDegrees(Math.Atan2(uni.Direction.Y, uni.Direction.X));

            p1 = MathService.RotatePoint(p1, new Point(), angle);
            p2 = MathService.RotatePoint(p2, new Point(), angle);
            p1.Offset(uni.Location.X, uni.Location.Y);
            p2.Offset(uni.Location.X, uni.Location.Y);

            LineStyle lineStyle;
            FillStyle fillStyle;
            renderingStyle.GetUniAsLineStyles(uniMode, uni, out lineStyle, out fillStyle);

            bool shouldDrawNow;
            geom = GetGeometryWrapper(wrapper, geom, out shouldDrawNow);

            // An open, unfilled figure with one stroked segment. Drawing happens here only when no
            // shared geometry was passed in.
            geom.BeginFigure(p1, false, false, 0);
            geom.LineTo(p2, true, false, 0);

            if (shouldDrawNow)
                geom.Draw(lineStyle, fillStyle);
        }

        /// <summary>
        /// Returns the uni's rectangle centered on the origin and its corner radius. If
        /// signOfDeflation is nonzero and the line thickness is nonzero, the rectangle grows or
        /// shrinks by half the thickness on each side. Only the sign of signOfDeflation matters.
        /// </summary>
        void GetUniRect(BoardGeometryUni uni, LineStyle lineStyle, int signOfDeflation, out double radius, out Rect rect)
        {
            radius = uni.Radius;
            rect = new Rect(uni.Size.Width * -0.5, uni.Size.Height * -0.5, uni.Size.Width, uni.Size.Height);

            if (signOfDeflation != 0)
            {
                if ((lineStyle?.Thickness ?? 0.0) != 0)
                {
                    // Shrinking happens only when the thickness is smaller than the shorter side,
                    // so the rectangle cannot collapse. Example: a 10×4 rectangle with radius 1,
                    // thickness 0.5 and a negative sign becomes 9.5×3.5 with radius 0.75. With
                    // thickness 4 it stays unchanged.
                    if (signOfDeflation > 0 || lineStyle.Thickness < Math.Min(rect.Width, rect.Height))
                    {
                        double inflation = lineStyle.Thickness / 2;
                        inflation *= Math.Sign(signOfDeflation);
                        rect.Inflate(inflation, inflation);
                        double inflatedRadius = radius + inflation;
                        // If the adjusted radius would be zero or less, the original radius is
                        // kept.
                        radius = (inflatedRadius > 0.0) ? inflatedRadius : radius;
                    }
                }
            }
        }

        /// <summary>
        /// Produces the uni's outline as twelve points, going around the corners in the order
        /// bottom-right, bottom-left, top-left, top-right. Each corner contributes its arc start,
        /// arc center and arc end. It also produces eight angles, one start and end pair per
        /// corner, shifted by the direction angle. The points are rotated about the origin, then
        /// moved to Location.
        /// </summary>
        void BuildUniGeometry(BoardGeometryUni uni, LineStyle lineStyle, int signOfDeflation, out double radius, out double[] angles, out Point[] points)
        {
            Rect rect;
            GetUniRect(uni, lineStyle, signOfDeflation, out radius, out rect);
            var isets = new List<double>
            {
                0.0,
                90.0,
                90.0,
                180.0,
                180.0,
                270.0,
                270.0,
                360.0
            };
            var pointsList = new List<Point>();
            pointsList.Add(new Point(rect.BottomRight.X, rect.BottomRight.Y - radius));
            pointsList.Add(new Point(rect.BottomRight.X - radius, rect.BottomRight.Y - radius));
            pointsList.Add(new Point(rect.BottomRight.X - radius, rect.BottomRight.Y));
            pointsList.Add(new Point(rect.BottomLeft.X + radius, rect.BottomLeft.Y));
            pointsList.Add(new Point(rect.BottomLeft.X + radius, rect.BottomLeft.Y - radius));
            pointsList.Add(new Point(rect.BottomLeft.X, rect.BottomLeft.Y - radius));
            pointsList.Add(new Point(rect.TopLeft.X, rect.TopLeft.Y + radius));
            pointsList.Add(new Point(rect.TopLeft.X + radius, rect.TopLeft.Y + radius));
            pointsList.Add(new Point(rect.TopLeft.X + radius, rect.TopLeft.Y));
            pointsList.Add(new Point(rect.TopRight.X - radius, rect.TopRight.Y));
            pointsList.Add(new Point(rect.TopRight.X - radius, rect.TopRight.Y + radius));
            pointsList.Add(new Point(rect.TopRight.X, rect.TopRight.Y + radius));
            var container = pointsList;
            double angle = MathService.ToDegrees(Math.Atan2(uni.Direction.Y, uni.Direction.X));
            angles = isets.Select(a => a + angle).ToArray();
            container = container.Select(p => MathService.RotatePoint(p, new Point(), angle)).ToList();
            points = container.Select(p => { p.Offset(uni.Location.X, uni.Location.Y); return new Point(p.X, p.Y); }).ToArray();
        }

        /// <summary>
        /// Describes the area covered by a stroked arc as arc segments, using the line style's
        /// thickness rather than the arc's. A full circle yields outer and inner full circles. A
        /// partial arc yields the outer arc, a semicircular cap centered at the end point, the
        /// inner arc, and a cap centered at the start point. Example: radius 5 and thickness 1 give
        /// radii 5.5 and 4.5 and caps of radius 0.5.
        /// </summary>
        DrawingContour GetArcDrawingContour(BoardGeometryArc arc, PrimitiveGeometryRenderingStyle renderingStyle)
        {
            LineStyle lineStyle;
            renderingStyle.GetArcStyle(arc, out lineStyle);

            var container = new List<DrawingPolySegment>();
            if (360d - (arc.EndAngle - arc.StartAngle) < 0.01)
            {
                container.Add(new DrawingPolySegment() { Kind = PolySegmentKind.Arc, Center = arc.Center, Radius = arc.Radius + lineStyle.Thickness / 2, Angle1 = 0, Angle2 = 360 });
                container.Add(new DrawingPolySegment() { Kind = PolySegmentKind.Arc, Center = arc.Center, Radius = arc.Radius - lineStyle.Thickness / 2, Angle1 = 0, Angle2 = 360 });
            }
            else
            {
                // These points lie on the centerline and serve as the centers of the end caps.
                Point outerStart = MathService.EvaluateCircle(arc.Center, arc.Radius, arc.StartAngle);
                Point outerEnd = MathService.EvaluateCircle(arc.Center, arc.Radius, arc.EndAngle);

                container.Add(new DrawingPolySegment() { Kind = PolySegmentKind.Arc, Center = arc.Center, Radius = arc.Radius + lineStyle.Thickness / 2, Angle1 = arc.StartAngle, Angle2 = arc.EndAngle });
                container.Add(new DrawingPolySegment() { Kind = PolySegmentKind.Arc, Center = outerEnd, Radius = lineStyle.Thickness / 2, Angle1 = arc.EndAngle, Angle2 = arc.EndAngle + 180 });
                container.Add(new DrawingPolySegment() { Kind = PolySegmentKind.Arc, Center = arc.Center, Radius = arc.Radius - lineStyle.Thickness / 2, Angle1 = arc.StartAngle, Angle2 = arc.EndAngle });
                container.Add(new DrawingPolySegment() { Kind = PolySegmentKind.Arc, Center = outerStart, Radius = lineStyle.Thickness / 2, Angle1 = arc.StartAngle - 180, Angle2 = arc.StartAngle });
            }


            return new DrawingContour() { Segments = container };
        }

        /// <summary>
        /// Uses the same corner layout as DrawUniGeometry, expressed as one arc segment per corner
        /// followed by a line to the next corner's start point.
        /// </summary>
        DrawingContour GetUniDrawingContour(BoardGeometryUni uni, UniRenderingMode uniMode, PrimitiveGeometryRenderingStyle renderingStyle)
        {
            LineStyle lineStyle;
            FillStyle fillStyle;
            int signOfDeflation;
            renderingStyle.GetUniStyle(uniMode, uni, out lineStyle, out fillStyle, out signOfDeflation);
            double radius;
            double[] angles;
            Point[] points;
            BuildUniGeometry(uni, lineStyle, signOfDeflation, out radius, out angles, out points);

            var container = new List<DrawingPolySegment>();
            foreach (int corner in Enumerable.Range(0, 4))
            {
                int angleIndex = corner * 2;
                int centerIndex = corner * 3 + 1;
                container.Add(new DrawingPolySegment() { Kind = PolySegmentKind.Arc, Center = points[centerIndex], Radius = radius, Angle1 = angles[angleIndex], Angle2 = angles[angleIndex + 1] });
                Point point = points[(centerIndex + 2) % points.Length];
                container.Add(new DrawingPolySegment() { Kind = PolySegmentKind.Line, Point = point });
            }

            return new DrawingContour() { Segments = container };
        }

        /// <summary>
        /// Merges all copper arcs, unis and single-contour polygons into one Region primitive. That
        /// primitive goes first in the returned list.
        /// </summary>
        public IEnumerable<BoardPrimitiveGeometry> UnionPrimitiveGeometries(IEnumerable<BoardPrimitiveGeometry> geometry)
        {
            PrimitiveGeometryRenderingStyle renderingStyle = new PrimitiveGeometryRenderingStyle(PrimitiveRenderingMode.Copper, BoardFabricationViewDrawingMode.Full, BoardFabricationViewPolygonFillMode.Outline, new LineStyle(), Colors.Black, Colors.White, new FillStyle() { Pattern = FillPattern.Solid }, false, MaskRenderingStrategy.Pdf);
            // Strict mask geometry turns off the DirectX widening applied in the arc and polygon
            // styles, so contours keep their true size.
            renderingStyle.StrictMaskGeometry = true;

            List<Polygon2D> polygonList = new List<Polygon2D>();
            
            var contours = geometry.SelectMany(p => p.CopperItems.SelectMany(i => i.Arcs.Select(arc => GetArcDrawingContour(arc, renderingStyle))));
            // Each uni's mode comes from the type of the primitive that owns it.
            var contours2 = geometry.SelectMany(p => p.CopperItems.SelectMany(i => i.Unis).Select(uni => GetUniDrawingContour(uni, renderingStyle.GetUniMode(p.PrimitiveType), renderingStyle)));
            polygonList.AddRange(contours.Select(c => new Polygon2D() { PointList = geometryService.GetContourPolylineApproximationForIntersectionTest(c.Segments).ToList() }));
            polygonList.AddRange(contours2.Select(c => new Polygon2D() { PointList = geometryService.GetContourPolylineApproximationForIntersectionTest(c.Segments).ToList() }));

            List<BoardGeometryPolygon> complexPolys = new List<BoardGeometryPolygon>();
            foreach (BoardGeometryPolygon copperPoly in geometry.SelectMany(p => p.CopperItems.SelectMany(i => i.Polygons)).ToList())
            {
                if (copperPoly.Contours.Any())
                {
                    // Single-contour polygons join the union directly. Polygons with several
                    // contours are kept aside, and their contours are appended to the result
                    // without being merged.
                    if (copperPoly.Contours.Length == 1)
                        polygonList.Add(new Polygon2D() { PointList = copperPoly.Contours[0].ToList() });
                    else
                        complexPolys.Add(copperPoly);
                }
            }

            Point[][] cleanedContours = Union2DPolygons(polygonList);
            Point[][] contours3;
            if (complexPolys.Any())
            {
                Point[][] badContours = complexPolys.SelectMany(p => p.Contours).ToArray();
                contours3 = new Point[cleanedContours.Length + badContours.Length][];
                cleanedContours.CopyTo(contours3, 0);
                badContours.CopyTo(contours3, cleanedContours.Length);
            }
            else
                contours3 = cleanedContours;

            BoardGeometryPolygon finalPolygon = new BoardGeometryPolygon() { Contours = contours3 };
            BoardPrimitiveGeometryItem copperItem = new BoardPrimitiveGeometryItem() { Arcs = new BoardGeometryArc[0], Unis = new BoardGeometryUni[0], Polygons = new BoardGeometryPolygon[1] { finalPolygon } };
            List<BoardPrimitiveGeometry> geometryList = new List<BoardPrimitiveGeometry>();
            geometryList.Add(new BoardPrimitiveGeometry() { PrimitiveType = BoardPrimitiveType.Region, CopperItems = new List<BoardPrimitiveGeometryItem>() { copperItem }, CopperCutoutItems = new List<BoardPrimitiveGeometryItem>(), BoardHoleItems = new List<BoardPrimitiveGeometryItem>() });

            var holesToPruneUnis = geometry.SelectMany(p => p.BoardHoleItems.SelectMany(i => i.Unis));
            var copperUnis = geometry.SelectMany(p => p.CopperItems.SelectMany(i => i.Unis));
            // Copper unis act as the containers here, so a hole uni that lies entirely inside a
            // copper uni is hidden and dropped from the hole items below.
            IEnumerable<BoardGeometryUni> hiddenUnis = GetHiddenUnis(holesToPruneUnis, copperUnis);

            foreach (BoardPrimitiveGeometry existingPrimitive in geometry)
            {
                // Every primitive with copper cutouts or board holes gets an extra primitive. It
                // keeps its copper arcs and polygons but no unis, its cutouts, and any hole unis
                // not hidden. It is added only if it is not Empty.
                if (existingPrimitive.CopperCutoutItems.Any() || existingPrimitive.BoardHoleItems.Any())
                {
                    BoardPrimitiveGeometry holePrimitive = new BoardPrimitiveGeometry()
                    {
                        PrimitiveType = existingPrimitive.PrimitiveType,
                        CopperItems = existingPrimitive.CopperItems.Select(i => new BoardPrimitiveGeometryItem()
                        {
                            Arcs = i.Arcs,
                            Polygons = i.Polygons,
                            Unis = new BoardGeometryUni[0]
                        }),
                        CopperCutoutItems = existingPrimitive.CopperCutoutItems,
                        BoardHoleItems = existingPrimitive.BoardHoleItems.Select(hole => new BoardPrimitiveGeometryItem()
                        {
                            Arcs = hole.Arcs,
                            Polygons = hole.Polygons,
                            Unis = hole.Unis.Where(u => !hiddenUnis.Contains(u)).ToArray()
                        })
                    };
                    if (!holePrimitive.Empty)
                        geometryList.Add(holePrimitive);
                }
            }
            
            return geometryList;
        }

        /// <summary>
        /// Turns each segment array into a point list. Line segments add their point, and every
        /// other segment kind is approximated separately as a polyline. The lists are unioned, and
        /// each resulting contour is returned as line-only segments.
        /// </summary>
        public IEnumerable<DrawingPolySegment[]> UnionDrawingPolySegments(IEnumerable<DrawingPolySegment[]> polys)
        {
            List<Polygon2D> setOfPolygons = new List<Polygon2D>();
            foreach (var poly in polys)
            {
                List<Point> polyPoints = new List<Point>();
                foreach (var segment in poly)
                {
                    if (segment.Kind == PolySegmentKind.Line)
                        polyPoints.Add(segment.Point);
                    else
                    {
                        polyPoints.AddRange(geometryService.GetContourPolylineApproximationForIntersectionTest(new DrawingPolySegment[] { segment }));
                    }
                }
                setOfPolygons.Add(new Polygon2D() { PointList = polyPoints });
            }

            Point[][] outlinePolys = Union2DPolygons(setOfPolygons);
            DrawingPolySegment[][] outputPolys = new DrawingPolySegment[outlinePolys.Length][];

            for (int i = 0; i < outlinePolys.Length; i++)
            {
                outputPolys[i] = outlinePolys[i].Select(p => new DrawingPolySegment() { Kind = PolySegmentKind.Line, Point = p }).ToArray();
            }
            return outputPolys;
        }

        /// <summary>
        /// PCB contours hold integer coordinates, so each coordinate is scaled by accuracy and
        /// rounded. Example: 1.234567 becomes 123457. Convert.ToInt32 throws for values outside the
        /// int range, which at the default scale means coordinates beyond about ±21474.8.
        /// </summary>
        private IPCB_Contour PointArrayToPCBContour(Point[] p2d, double accuracy = 100000)
        {
            int count = p2d.Length;
            IPCB_Contour contour = IPCB_ServerInterfaceHelper.PCBContourFactory(PCB.GlobalVars.PCBServer);
            contour.SetState_Count(count);
            for (int i = 0; i < count; i++)
            {
                Point point = p2d[i];
                contour.SetState_PointX(i, Convert.ToInt32(point.X * accuracy));
                contour.SetState_PointY(i, Convert.ToInt32(point.Y * accuracy));
            }
            return contour;
        }

        /// <summary>
        /// Reverses the scaling. It must use the same accuracy that was used when writing, for
        /// example 123457 back to 1.23457.
        /// </summary>
        private Point[] PCBContourToPointArray(IPCB_Contour contour, double accuracy = 100000)
        {
            int count = contour.GetState_Count();
            Point[] list = new Point[count];
            for (int i = 0; i < count; i++)
            {
                list[i] = new Point(contour.GetState_PointX(i) / accuracy, contour.GetState_PointY(i) / accuracy);
            }
            return list;
        }

        /// <summary>
        /// Converts every polygon to a scaled PCB contour and unions them all in one batch call
        /// into a geometric polygon. Each result contour is read back as points and destroyed right
        /// after it is read. The input contours in the list are destroyed last.
        /// </summary>
        private Point[][] Union2DPolygons(IList<Polygon2D> p2d)
        {
            IPCB_ContourUtilities contourUtility = IPCB_ServerInterfaceHelper.PCBContourUtilities(PCB.GlobalVars.PCBServer);
            IInterfaceList icol = IPCB_ContourUtilitiesHelper.CreateInterfaceList(contourUtility);
            icol.SetCapacity(p2d.Count);
            for (int i = 0; i < p2d.Count; i++)
            {
                // Writing and reading both use a scale of 100000, so coordinates come back in the
                // original units.
                IPCB_Contour contour = PointArrayToPCBContour(p2d[i].PointList.ToArray(), 100000);
                icol.Add(contour);
            }
            IPCB_GeometricPolygon gp = IPCB_ServerInterfaceHelper.PCBGeometricPolygonFactory(PCB.GlobalVars.PCBServer);
            contourUtility.UnionBatchContour(icol, gp);
            int count = gp.GetState_Count();
            Point[][] point2d = new Point[count][];
            for (int i = 0; i < count; i++)
            {
                IPCB_Contour contour = IPCB_GeometricPolygonHelper.GetState_Contour(gp, i);
                point2d[i] = PCBContourToPointArray(contour, 100000);
                IPCB_ServerInterfaceHelper.DestroyPCBContour(PCB.GlobalVars.PCBServer, ref contour);
            }
            count = icol.GetCount();
            for (int i = 0; i < count; i++)
            {
                object item = icol.Get(i);
                PCB.GlobalVars.PCBServer.DestroyPCBContour(ref item);
            }
            return point2d;
        }
    }
}
