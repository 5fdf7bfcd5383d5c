/*
 * Turns snap results into stored anchors on drawing items, and turns those anchors back into page
 * geometry for dimension items. CreateSnapAnchor records the target item id, the snap in item
 * content coordinates and an offset from the snap's middle point. Later calls find the target
 * renderer by that id, ask it for the snap transformed to the page, and reapply the offset. Linear
 * dimensions gather each anchor's page points and Z values, pick a control point on each and
 * project extension points along a direction. When the dimension is anchored on a projection view
 * with tangent points, that projection is done in a local plane frame and mapped back. Dimension
 * values are converted from page distance to item content distance through an anchor's renderer,
 * unless a harness distance between connection points is found for linear ones.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Matrix4x4 = System.Numerics.Matrix4x4;
using Vector3 = System.Numerics.Vector3;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items
{
    /// <summary>
    /// Exported through MEF as the ISnapAnchorService implementation, so consumers get it by
    /// composition rather than by constructing it.
    /// </summary>
    [Export(typeof(ISnapAnchorService))]
    internal class SnapAnchorService : ISnapAnchorService
    {
        /// <summary>
        /// Returns null unless the snap came from an item renderer, carries an extended snap result
        /// and has a drawing item. The offset is taken in item content coordinates, so
        /// GetAnchorMiddlePointOnPage can add it back after the snap is re-resolved and converted
        /// to the page.
        /// </summary>
        public SnapAnchor? CreateSnapAnchor(ISnapManagerPositionResult snapResult)
        {
            if ((snapResult?.SnapProviderResult as ItemRendererSnapProviderResult) is not { } rendererSnap)
                return null;

            // The empty property pattern only checks that the renderer's DrawingItem is non-null;
            // renderer is read again below because the pattern does not bind it.
            if (rendererSnap.ExtendedResult is not { } snap || rendererSnap.Renderer?.DrawingItem is not {})
                return null;

            var renderer = rendererSnap.Renderer;
            var anchorPoint = renderer.PointOnPageToItemContent((Point)snapResult.SnapPosition);
            var snapMidPoint = renderer.PointOnPageToItemContent(GetSnapMiddlePoint(snap));
            var transformedSnap = renderer.GetTransformedSnapToItemContent(snap);

            return new SnapAnchor()
            {
                UnparsedSnapId = renderer.GetOldSnapId(transformedSnap),
                Snap = transformedSnap,
                SnapTargetItemId = renderer.DrawingItem.Id,
                SnapPointOffset = anchorPoint - snapMidPoint
                
            };
        }


        public DrawingSnapPrimitive? GetAnchorSnap(IDrawingPageRenderer pageRenderer, SnapAnchor anchor)
        {
            var renderer = GetAnchorTargetRenderer(pageRenderer, anchor);
            if (renderer == null)
                return null;
            return GetAnchorSnap(renderer, anchor);
        }



        /// <summary>
        /// An anchor with no snap, or a null anchor, counts as Found because there is nothing to
        /// bind. NotFound means only that the target item or its renderer is missing from the page;
        /// otherwise the item renderer decides.
        /// </summary>
        public SnapAnchorBindingResult BindSnapAnchor(IDrawingPageRenderer pageRenderer, SnapAnchor anchor)
        {
            if (anchor?.Snap == null)
                return SnapAnchorBindingResult.Found;

            var renderer = GetAnchorTargetRenderer(pageRenderer, anchor);
            if (renderer == null)
                return SnapAnchorBindingResult.NotFound;

            return renderer.BindSnapAnchor(anchor);
        }

        public IEnumerable<Vector> GetAnchorPointsOnPageAsVector(SnapAnchor anchor, IDrawingPageRenderer pageRenderer)
        {
            return GetAnchorPointsOnPage(anchor, pageRenderer).Select(x => (Vector)x);
        }


        /// <summary>
        /// Lazy iterator: each enumeration resolves the renderer again. A Snap anchor whose snap
        /// cannot be resolved yields the origin, an arc yields only its centre, and other snaps
        /// yield all their points in order. A ContentPoint anchor without a renderer also yields
        /// the origin.
        /// </summary>
        public IEnumerable<Point> GetAnchorPointsOnPage(SnapAnchor anchor, IDrawingPageRenderer pageRenderer)
        {
            switch (anchor.AnchorType)
            {
                case SnapAnchorType.Snap:
                {
                    var renderer = GetAnchorTargetRenderer(pageRenderer, anchor);
                    var snap = GetAnchorSnap(renderer, anchor);
                    if (snap == null)
                    {
                        yield return new Point();
                        break;
                    }

                    if (snap.SnapType == DrawingSnapType.Arc)
                        yield return snap.Arc.Center;
                    else
                    {
                        foreach (var snapPoint in snap.Points)
                            yield return snapPoint;
                    }
                    break;
                }
                case SnapAnchorType.PointOnPage:
                    yield return anchor.AnchorPoint;
                    break;
                case SnapAnchorType.ContentPoint:
                {
                    var renderer = GetAnchorTargetRenderer(pageRenderer, anchor);
                    yield return renderer?.ItemContentToPointOnPage(anchor.AnchorPoint) ?? new Point();
                    break;
                }
            }
        }

        /// <summary>
        /// Yields Z values meant to line up index by index with GetAnchorPointsOnPage. When the
        /// snap has no PointsZ, the final branch yields one zero per point so that indexing such as
        /// startPointsZ[1] stays in range.
        /// </summary>
        private IEnumerable<double> GetAnchorPointsZOnPage(SnapAnchor anchor, IDrawingPageRenderer pageRenderer)
        {

            if (anchor == null || anchor.AnchorType != SnapAnchorType.Snap)
            {
                yield return 0;
            }
            else
            {
                var renderer = GetAnchorTargetRenderer(pageRenderer, anchor);
                var snap = GetAnchorSnap(renderer, anchor);

                if (snap == null || snap.SnapType == DrawingSnapType.Arc)
                {
                    yield return 0;
                }
                else if (snap.PointsZ != null)
                {
                    foreach (var p in snap.PointsZ)
                    {
                        yield return p;
                    }
                }
                else
                {
                    foreach (var p in snap.Points)
                    {
                        yield return 0;
                    }
                }
            }
        }


        /// <summary>
        /// Inverse of MoveAnchorToPointProjection: the snap's middle point goes into content space,
        /// the stored offset is added there, and the result goes back to the page. Without a snap,
        /// the offset is added to the first anchor point in page units.
        /// </summary>
        public Point GetAnchorMiddlePointOnPage(SnapAnchor anchor, IDrawingPageRenderer pageRenderer)
        {
            var renderer = GetAnchorTargetRenderer(pageRenderer, anchor);
            var snap = GetAnchorSnap(renderer, anchor);
            if (snap == null)
                return GetAnchorPointsOnPage(anchor, pageRenderer).First() + anchor.SnapPointOffset;

            var pointContent = renderer.PointOnPageToItemContent(GetSnapMiddlePoint(snap));
            return renderer.ItemContentToPointOnPage(pointContent + anchor.SnapPointOffset);
        }


        /// <summary>
        /// Recomputes only SnapPointOffset, as the content-space difference between the projection
        /// of pointOnPage onto the snap and the snap's middle point. A null anchor or an
        /// unresolvable snap leaves the anchor unchanged.
        /// </summary>
        public void MoveAnchorToPointProjection(SnapAnchor target, Point pointOnPage, IDrawingPageRenderer pageRenderer)
        {
            if (target == null)
                return;

            var renderer = GetAnchorTargetRenderer(pageRenderer, target);
            var snap = GetAnchorSnap(renderer, target);
            if (snap == null)
                return;

            var pointContent = renderer.PointOnPageToItemContent(GetSnapProjectionScreenPoint(pointOnPage, snap));
            var snapMidPoint = renderer.PointOnPageToItemContent(GetSnapMiddlePoint(snap));
            target.SnapPointOffset = pointContent - snapMidPoint;
        }


        /// <summary>
        /// Linear search of the page's items by id. The first item with that id wins, and null
        /// comes back when the page renderer, anchor or item is missing.
        /// </summary>
        public IDrawingItemRenderer GetAnchorTargetRenderer(IDrawingPageRenderer pageRenderer, SnapAnchor anchor)
        {
            if (pageRenderer == null || anchor == null)
                return null;
            var targetItem = pageRenderer.Page.Items.FirstOrDefault(x => x.Id == anchor.SnapTargetItemId);
            return targetItem != null ? pageRenderer.GetItemRenderer(targetItem) : null;
        }

        /// <summary>
        /// Points[0] and Points[2] are treated as opposite rectangle corners. Snap types not listed
        /// fall through and return the origin.
        /// </summary>
        public Point GetSnapProjectionScreenPoint(Point pointOnScreen, DrawingSnapPrimitive snap)
        {
            Point screenPoint = new Point();
            switch (snap.SnapType)
            {
                case DrawingSnapType.Point:
                    screenPoint = snap.Points[0];
                    break;
                case DrawingSnapType.Rectangle:
                    screenPoint = pointOnScreen.GetNearestPointOnRectangle(new Rect(snap.Points[0], snap.Points[2]));
                    break;
                case DrawingSnapType.Line:
                    screenPoint = pointOnScreen.NearestPointOnLine(snap.Points[0], snap.Points[1]);
                    break;
                case DrawingSnapType.Arc:
                    var arc = snap.Arc;
                    var p1 = arc.StartPoint;
                    var p3 = arc.EndPoint;

                    // Start and end are swapped when the middle point lies on the left of
                    // start→end, so the circle segment always reaches NearestPointOnCircleSegment
                    // in one orientation whatever the arc's stored direction.
                    if (MathService.IsPointOnLeftSideOfLine(p1, p3, arc.MiddlePoint))
                    {
                        var p = p1;
                        p1 = p3;
                        p3 = p;
                    }

                    return pointOnScreen.NearestPointOnCircleSegment(p1, p3, arc.Center);
            }
            return screenPoint;
        }

        /// <summary>
        /// A null snap matches no case and yields the origin. For an arc the centre is used rather
        /// than a point on the curve.
        /// </summary>
        private Point GetSnapMiddlePoint(DrawingSnapPrimitive snap)
        {
            var middlePoint = new Point();
            switch (snap?.SnapType)
            {
                case DrawingSnapType.Point:
                    middlePoint = snap.Points[0];
                    break;
                case DrawingSnapType.Rectangle:
                    // Rectangle middles use corner points 0 and 2, as projection does.
                    middlePoint = new Rect(snap.Points[0], snap.Points[2]).GetRectangleCenter();
                    break;
                case DrawingSnapType.Line:
                    middlePoint = MathService.GetLineMiddlePoint(snap.Points[0], snap.Points[1]);
                    break;
                case DrawingSnapType.Arc:
                    middlePoint = snap.Arc.Center;
                    break;
            }
            return middlePoint;
        }

        /// <summary>
        /// Null renderer or anchor yields null, which the public callers treat as "no snap".
        /// </summary>
        private DrawingSnapPrimitive? GetAnchorSnap(IDrawingItemRenderer snapTargetRenderer, SnapAnchor anchor)
        {
            if (snapTargetRenderer == null || anchor == null)
                return null;
            return snapTargetRenderer.GetTransformedSnapToPage(anchor);
        }

        /// <summary>
        /// Clamped projection of dimensionPoint onto the segment between two control points; any
        /// other count returns the first point. Example: points (0,0),(10,0) and dimension (4,5)
        /// give c1=100, c2=40, so the result is (0,0)+(10,0)*0.4 = (4,0). A dimension at (-3,2)
        /// gives c2&lt;=0 and returns (0,0).
        /// </summary>
        private Vector FindLinearDimensionControlPoint(Vector[] controlPoints, Vector dimensionPoint)
        {
            if (controlPoints.Length == 2)
            {
                Vector v = controlPoints[1] - controlPoints[0];
                Vector w = dimensionPoint - controlPoints[0];

                double c1 = Vector.Multiply(v, v);
                double c2 = Vector.Multiply(v, w);

                if (c2 <= 0)
                    return controlPoints[0];

                if (c2 >= c1)
                    return controlPoints[1];

                return controlPoints[0] + v * (c2 / c1);
            }
            else
            {
                return controlPoints[0];
            }
        }
        /// <summary>
        /// Projects the dimension point onto the line through controlPoint along direction. This
        /// assumes direction is unit length, otherwise the result is scaled. Example: control
        /// (0,0), direction (0,1), dimension (3,7) gives (0,7).
        /// </summary>
        private Vector ProjectPointToLine(Vector dimension, Vector controlPoint, Vector direction)
        {
            Vector pointToControlPoint = dimension - controlPoint;
            double controlDistanceFromMid = Vector.Multiply(direction, pointToControlPoint);
            return controlPoint + direction * controlDistanceFromMid;
        }

        /// <summary>
        /// Requires at least one of the two arrays to hold a second (tangent) point, and matching Z
        /// entries. The caller shifts all points so the start point is at the origin, which makes
        /// t1 the frame origin.
        /// </summary>
        private void TransformToLocal(Vector[] startPoints, Vector[] endPoints, in double[] startPointsZ, in double[] endPointsZ, ref Vector direction, ref Vector dimension, ref Matrix4x4 matrix_to_world)
        {
            var t1 = new Vector3((float)startPoints[0].X, (float)startPoints[0].Y, (float)startPointsZ[0]);
            var t2 = new Vector3((float)endPoints[0].X, (float)endPoints[0].Y, (float)endPointsZ[0]);

            Vector3? tangent1 = startPoints.Length > 1 ? new Vector3((float)startPoints[1].X, (float)startPoints[1].Y, (float)startPointsZ[1]) : null;
            Vector3? tangent2 = endPoints.Length > 1 ? new Vector3((float)endPoints[1].X, (float)endPoints[1].Y, (float)endPointsZ[1]) : null;


            // The start anchor's tangent is preferred; the end tangent is used only when the start
            // anchor has a single point.
            Vector3 tangent = tangent1.HasValue ? tangent1.Value - t1 : tangent2.Value - t2;

            Vector3 base_ = t2 - t1;
            Vector3 normal = Vector3.Cross(tangent, base_);

            Vector3 dimension_ = new Vector3((float)dimension.X, (float)dimension.Y, 0);
            // Solves the plane equation normal·(p−t1)=0 for Z, lifting the 2D dimension point onto
            // the plane spanned by the tangent and the start→end base.
            double z = Vector3.Dot(normal, t1 - dimension_) / normal.Z;
            dimension_.Z = (float)z;

            // The look-at matrix maps world points into a frame at t1 whose Z axis lies along the
            // plane normal, so points in the plane get local Z of zero.
            Matrix4x4 world = Matrix4x4.CreateLookAt(t1, t1 + normal, tangent);
            // The transpose of the rotation part is its inverse. The moved translation column is
            // cleared and replaced by t1, which gives the local-to-world matrix that
            // TransformToWorld uses.
            matrix_to_world = Matrix4x4.Transpose(world);
            matrix_to_world.M14 = matrix_to_world.M24 = matrix_to_world.M34 = 0;
            matrix_to_world.M41 = t1.X; matrix_to_world.M42 = t1.Y;  matrix_to_world.M43 = t1.Z;
            var t1_ = Vector3.Transform(t1, world);
            var t2_ = Vector3.Transform(t2, world);
            Vector3? tangent1_ = tangent1.HasValue ? Vector3.Transform(tangent1.Value, world) : null;
            Vector3? tangent2_ = tangent2.HasValue ? Vector3.Transform(tangent2.Value, world) : null;


            var dimension_local = Vector3.Transform(dimension_, world);

            startPoints[0].X = t1_.X;
            startPoints[0].Y = t1_.Y;

            endPoints[0].X = t2_.X;
            endPoints[0].Y = t2_.Y;

            if (tangent1_.HasValue)
            {
                startPoints[1].X = tangent1_.Value.X;
                startPoints[1].Y = tangent1_.Value.Y;
                // When both anchors have tangents, the end tangent assigned below overwrites this,
                // so the extension direction follows the end anchor.
                direction = startPoints[1] - startPoints[0];
            }

            if (tangent2_.HasValue)
            {
                endPoints[1].X = tangent2_.Value.X;
                endPoints[1].Y = tangent2_.Value.Y;
                direction = endPoints[1] - endPoints[0];
            }


            direction.Normalize();

            dimension.X = dimension_local.X;
            dimension.Y = dimension_local.Y;
        }

        /// <summary>
        /// Local points are treated as lying in the plane (Z=0). The returned Z values come from
        /// the two extension points, not from the anchor points.
        /// </summary>
        private void TransformToWorld(in Matrix4x4 matrix_to_world, ref Vector start, ref Vector end, ref Vector startExtension, ref Vector endExtension, ref double startPointZ, ref double endPointZ)
        {
            var start_ = new Vector3((float)start.X, (float)start.Y, 0);
            var end_ = new Vector3((float)end.X, (float)end.Y, 0);
            var startExtension_ = new Vector3((float)startExtension.X, (float)startExtension.Y, 0);
            var endExtension_ = new Vector3((float)endExtension.X, (float)endExtension.Y, 0);

            Vector3 start_world_ = Vector3.Transform(start_, matrix_to_world);
            Vector3 end_world_ = Vector3.Transform(end_, matrix_to_world);
            Vector3 startExtension_world_ = Vector3.Transform(startExtension_, matrix_to_world);
            Vector3 endExtension_world_ = Vector3.Transform(endExtension_, matrix_to_world);

            start.X = start_world_.X;
            start.Y = start_world_.Y;

            end.X = end_world_.X;
            end.Y = end_world_.Y;

            startExtension.X = startExtension_world_.X;
            startExtension.Y = startExtension_world_.Y;

            endExtension.X = endExtension_world_.X;
            endExtension.Y = endExtension_world_.Y;

            startPointZ = startExtension_world_.Z;
            endPointZ = endExtension_world_.Z;
        }

        /// <summary>
        /// Builds every point in page coordinates and relies on each anchor yielding at least one
        /// point. The dimension point itself is returned unmodified, not in the local frame.
        /// </summary>
        public void GetLinearDimensionPoints(LinearDimensionDocumentItemBase dimensionItem, IDrawingPageRenderer pageRenderer, out Point dimensionPoint, out Point startPoint, out Point endPoint, out Point startExtensionPoint, out Point endExtensionPoint, out double startPointZ,out  double endPointZ)
        {

            Vector[] startPoints = GetAnchorPointsOnPageAsVector(dimensionItem.StartAnchor, pageRenderer).ToArray();
            Vector[] endPoints = GetAnchorPointsOnPageAsVector(dimensionItem.EndAnchor, pageRenderer).ToArray();

            double[] startPointsZ = GetAnchorPointsZOnPage(dimensionItem.StartAnchor, pageRenderer).ToArray();
            double[] endPointsZ = GetAnchorPointsZOnPage(dimensionItem.EndAnchor, pageRenderer).ToArray();

            var start = startPoints[0];
            var end = endPoints[0];
            startPointZ = startPointsZ[0];
            endPointZ = endPointsZ[0];


            // The reference point is stored relative to the end anchor's first point, so the
            // dimension line follows that anchor when it moves.
            Vector dimensionVector = (Vector)(end + dimensionItem.DimensionReferencePoint);
            Vector dimension = dimensionVector;

            Vector refPoint = startPoints[0];
            double refPointZ = startPointsZ[0];
            Matrix4x4 matrix_to_world = Matrix4x4.Identity;

            // Plane handling needs a projection-view item, distinct first points (otherwise the
            // base vector is zero) and at least one tangent point, which TransformToLocal needs.
            bool hasPlaneTransforms = dimensionItem.AnchorOnProjectionView() && startPoints[0] != endPoints[0] && (startPoints.Length > 1 || endPoints.Length > 1);

            Vector direction = new Vector();

            if (startPoints[0] != endPoints[0])
            {
                if (hasPlaneTransforms)
                {
                    // Shifting everything by the start point puts t1 at the origin before the
                    // rotation. The shift is added back after TransformToWorld.
                    startPoints = startPoints.Select(v => v - refPoint).ToArray();
                    startPointsZ = startPointsZ.Select(z => z - refPointZ).ToArray();
                    endPoints = endPoints.Select(v => v - refPoint).ToArray();
                    endPointsZ = endPointsZ.Select(z => z - refPointZ).ToArray();

                    dimension -= refPoint;

                    TransformToLocal(startPoints, endPoints, in startPointsZ, in endPointsZ, ref direction, ref dimension, ref matrix_to_world);

                    start = startPoints[0];
                    end = endPoints[0];
                }

                if (endPoints.Length > 1)
                    end = FindLinearDimensionControlPoint(endPoints, dimension);

                if (startPoints.Length > 1)
                    start = FindLinearDimensionControlPoint(startPoints, dimension);
            }
            else
            {
                // With coincident first points the end falls back to the end anchor's second point
                // and its Z, so the measured span is not zero.
                if (endPoints.Length > 1)
                {
                    end = endPoints[1];
                    endPointZ = endPointsZ[1];
                }
            }


            if (!hasPlaneTransforms)
            {
                // Outside the plane case the item chooses the extension direction from the already
                // chosen start, end and dimension point.
                direction = dimensionItem.GetExtensionLineDirection(start, end, dimension);
            }

            var startExtension = ProjectPointToLine(dimension, start, direction);
            var endExtension = ProjectPointToLine(dimension, end, direction);

            if (hasPlaneTransforms)
            {
                // Here startPointZ and endPointZ are replaced by the extension points' world Z,
                // then shifted back by the reference Z below.
                TransformToWorld(in matrix_to_world, ref start, ref end, ref startExtension, ref endExtension, ref startPointZ, ref endPointZ);

                start += refPoint;
                end += refPoint;
                startExtension += refPoint;
                endExtension += refPoint;

                startPointZ += refPointZ;
                endPointZ += refPointZ;
            }


            dimensionPoint = (Point)dimensionVector;
            startPoint = (Point)start;
            endPoint = (Point)end;
            startExtensionPoint = (Point)startExtension;
            endExtensionPoint = (Point)endExtension;
        }

        /// <summary>
        /// Needs board layout data and a component designator on both anchors. A distance of
        /// exactly zero counts as not found, so the caller falls back to the geometric length.
        /// </summary>
        private bool TryGetHarnessPredefindeValue(LinearDimensionDocumentItem dimensionItem, out double value)
        {
            value = 0;

            if (dimensionItem.Document.BoardData?.LayoutDrawing == null)
                return false;

            var startId = GetSnapTargetComponentDesigator(dimensionItem.StartAnchor);
            if (string.IsNullOrEmpty(startId))
                return false;

            var endId = GetSnapTargetComponentDesigator(dimensionItem.EndAnchor);
            if (string.IsNullOrEmpty(endId))
                return false;

            value = dimensionItem.Document.BoardData.LayoutDrawing.DistanceBetweenConnectionPoints( startId, endId);

            return value != 0;
        }

        /// <summary>
        /// A harness distance, when found, is returned as is, without renderer conversion.
        /// Otherwise the result is the 3D distance between the extension points: extension points
        /// (0,0) and (3,4) with equal Z give 5 page units, then converted through the start
        /// anchor's renderer. If that renderer is missing, the page length is returned.
        /// </summary>
        public double CalculateLinearDimensionValue(LinearDimensionDocumentItem dimensionItem, IDrawingPageRenderer pageRenderer)
        {
            if (TryGetHarnessPredefindeValue(dimensionItem, out var value))
                return value;

            GetLinearDimensionPoints(dimensionItem, pageRenderer, out Point tangent, out Point start, out Point end, out Point startExtension, out Point endExtension, out double startPointZ, out double endPointZ);

            var deltaX = endExtension.X - startExtension.X;
            var deltaY = endExtension.Y - startExtension.Y;
            var deltaZ = endPointZ - startPointZ;

            double length = Math.Sqrt(deltaX * deltaX + deltaY * deltaY + deltaZ * deltaZ);

            var renderer = GetAnchorTargetRenderer(pageRenderer, dimensionItem.StartAnchor);
            if (renderer == null)
                return length;
            return renderer.DistanceOnPageToItemContent(length);
        }

        /// <summary>
        /// Returns the snap's ItemId only for Snap anchors whose group id exactly equals the
        /// group-instance tag; every other anchor yields null.
        /// </summary>
        public string GetSnapTargetComponentDesigator(SnapAnchor anchor)
        {
            if (anchor.AnchorType == SnapAnchorType.Snap)
            {
                if (anchor.Snap != null && anchor.Snap.GroupId == SnapConsts.GroupInstanceTag)
                {
                    return anchor.Snap.ItemId;
                }
            }

            return null;
        }

        /// <summary>
        /// Same condition as GetSnapTargetComponentDesigator, but the ItemId is mapped through
        /// DrawingSnapPrimitiveIndex to a board stack id.
        /// </summary>
        public string GetSnapTargetStackId(SnapAnchor anchor)
        {
            if (anchor.AnchorType == SnapAnchorType.Snap)
            {
                if (anchor.Snap != null && anchor.Snap.GroupId == SnapConsts.GroupInstanceTag)
                {
                    return DrawingSnapPrimitiveIndex.GetBoardStackIdFromGroupId(anchor.Snap.ItemId);
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike the two methods above, this one tolerates a null anchor and group id, and matches
        /// the via-structure tag as a prefix.
        /// </summary>
        public string GetSnapTargetViaStructure(SnapAnchor anchor)
        {
            if (anchor?.AnchorType == SnapAnchorType.Snap)
            {
                if (anchor.Snap?.GroupId?.StartsWith(SnapConsts.ViaStructureGroupInstanceTag) ?? false)
                {
                    return anchor.Snap.ItemId;
                }
            }

            return null;
        }

        public double CalculateDiametralDimensionValue(DiametralDimensionDocumentItem dimension, IDrawingPageRenderer pageRenderer)
        {
            return CalculateArcValue(dimension.TargetAnchor, pageRenderer, diameter: true);
        }

        public double CalculateRadialDimensionValue(RadialDimensionDocumentItem dimension, IDrawingPageRenderer pageRenderer)
        {
            return CalculateArcValue(dimension.TargetAnchor, pageRenderer, diameter: dimension.ValueMode == RadialDimensionValueMode.Diameter);
        }
        /// <summary>
        /// Returns 0 when the anchor's snap is missing or is not an arc. The radius is doubled
        /// before the page-to-content conversion, so both go through the same scale.
        /// </summary>
        private double CalculateArcValue(SnapAnchor arcAnchor, IDrawingPageRenderer pageRenderer, bool diameter)
        {
            var snap = GetAnchorSnap(pageRenderer, arcAnchor);
            if (snap?.SnapType != DrawingSnapType.Arc)
                return 0;

            var value = snap.Arc.Radius;
            if (diameter)
                value *= 2;

            value = GetAnchorTargetRenderer(pageRenderer, arcAnchor).DistanceOnPageToItemContent(value);

            return value;
        }

        /// <summary>
        /// Acts only on Snap anchors that have an unparsed id but no resolved snap, and returns
        /// false otherwise. The global primitive index is tried first. After that, the target
        /// renderer's snaps are scanned for a matching old-style id, optionally limited to
        /// needType. A resolved snap receives the anchor's unparsed designation.
        /// </summary>
        public bool FixUpUnparsedAnchor(IDrawingPageRenderer pageRenderer, SnapAnchor anchor, DrawingSnapType? needType = null)
        {
            if (anchor == null || anchor.AnchorType != SnapAnchorType.Snap || anchor.Snap != null)
                return false;
    
            if (string.IsNullOrEmpty(anchor.UnparsedSnapId))
                return false;

            anchor.Snap = DrawingSnapPrimitiveIndex.GetPrimitive(anchor.UnparsedSnapId);

            if (anchor.Snap == null)
            {
                var snapTargetRenderer = GetAnchorTargetRenderer(pageRenderer, anchor);
                if (snapTargetRenderer != null)
                    anchor.Snap = snapTargetRenderer.GetPossibleSnapTargets().GetAllSnaps().Where(x => snapTargetRenderer.GetOldSnapId(x) == anchor.UnparsedSnapId)
                      .FirstOrDefault(x => (!needType.HasValue || x.SnapType == needType.Value));
            }

            if (anchor.Snap != null)
            {
                anchor.Snap.SnapDesignation = anchor.UnparsedSnapDesignation;
            }

            return anchor.Snap != null;
        }
    }
}
