/*
 * Turns a sketch section into Curve objects made of ordered, direction-tagged CurveSegment lists.
 * GetCoherenceCurves gathers closed contours found by walking SAME_POINT constraints through the
 * nested Graph, and adds standalone closed circles, ellipses and splines. GetContourCurve builds
 * that Graph, consumes its contours, and reorients each loop by the sign of a cross-product sum
 * (IsContourCW and ReverseContour). GetBoardContourCurve first matches section entities to
 * geometry curves by their end points, optionally drops similar duplicates and chains the rest
 * (GetEntitiesBasedOnCurves, FilterSegments, SortSegments), and falls back to the first graph
 * contour. The Backward flag on each segment carries traversal direction and is rewritten in place
 * by sorting and reversal.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
    using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
    using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoApi.BaseGeometry;
    using global::CreoApp.CreoHost;

    internal static class CurveFactory
    {
        /// <summary>
        /// Marks an edge end that has no vertex, and is also what GetEdgeEndIndex returns for a
        /// point type other than START or END; the nested Graph compares against it while walking
        /// edges.
        /// </summary>
        private const int Undefined = -1;

        /// <summary>
        /// An iterator, so nothing is computed until the result is enumerated. Each Curve gets a
        /// new list copied from its segment loop, so adding or removing items in one curve's
        /// Entities leaves the source list untouched; the segments themselves are shared.
        /// </summary>
        public static IEnumerable<Curve> GetCoherenceCurves(SectionData section, SectionGeometry geometry, double epsilon)
        {
            // Getting segments loop
            var loop = GetCoherenceCurveSegments(section, geometry, epsilon);

            // Create curves
            foreach (var segmentLoop in loop)
            {
                var curve = new Curve
                                {
                                    Geometry = geometry,
                                    Section = section.Section,
                                    Entities = new List<CurveSegment>(segmentLoop)
                                };

                yield return curve;
            }
        }

        /// <summary>
        /// Contour loops come first in the result, followed by one single-segment loop per
        /// closed-shape entity, in the order section.Entities enumerates them.
        /// </summary>
        private static IEnumerable<List<CurveSegment>> GetCoherenceCurveSegments(
            SectionData section,
            SectionGeometry geometry,
            double epsilon)
        {
            var loop = new List<List<CurveSegment>>();

            // Get contour's curve
            var contour = GetContourCurve(section, geometry);
            foreach (var x in contour)
            {
                loop.Add(x.Entities);
            }

            // Get isolated circles and ellipses.
            var closedShapeEntities = section.Entities
                .Where(e => IsClosedShapeEntity(e.Key, e.Value, section, epsilon))
                .ToList();

            // Each isolated circle, ellipse or closed spline becomes its own loop holding one
            // forward segment (Backward false).
            foreach (var kvp in closedShapeEntities)
            {
                loop.Add(new List<CurveSegment>
                {
                    new CurveSegment
                    {
                        Entity = kvp.Value,
                        EntityId = kvp.Key,
                        Backward = false
                    }
                });
            }

            return loop;
        }

        /// <summary>
        /// Extension method used to split section entities into those that can be matched against
        /// curves and those that are only reported; any type outside the six listed returns false.
        /// </summary>
        internal static bool IsSupportedEntityType(this ProEntity2D entity)
        {
            switch (entity.GetEntityType())
            {
                case ProEntity2D.EntityType.LINE:
                case ProEntity2D.EntityType.ARC:
                case ProEntity2D.EntityType.CIRCLE:
                case ProEntity2D.EntityType.POLYLINE:
                case ProEntity2D.EntityType.SPLINE:
                case ProEntity2D.EntityType.ELLIPSE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// For each geometry curve, takes the first supported entity whose end points equal the
        /// curve's end points within epsilon, in either orientation. A circle or ellipse matches on
        /// the presence of a suitable curve type and ends the search immediately. With the
        /// defaults, similar segments are kept and the result is sorted into a chain.
        /// </summary>
        internal static List<CurveSegment> GetEntitiesBasedOnCurves(
            SectionData section,
            SectionGeometry geometry,
            double epsilon,
            string name,
            bool needFilteringSameSegments = false,
            bool needSorting = true)
        {
            var resultSegments = new List<CurveSegment>();

            // Unsupported entities are never matched; they are collected only so the two checks
            // below can log them.
            var entities = section.Entities.Where(e => IsSupportedEntityType(e.Value)).ToList();
            var unsupportedEntities = section.Entities.Where(e => !IsSupportedEntityType(e.Value)).ToList();
            // Logging does not stop processing, and both messages can be written for the same
            // sketch when it holds unknown and faulty entities.
            if (unsupportedEntities.Where(i => i.Value is ProEntity2DUnknown).Any())
            {
                MechatronicAddin.ErrorHandlingService.LogError($"Unsupported entity found in sketch for {name}.");
            }

            if (unsupportedEntities.Any(e => e.Value is ProEntity2DFaulty))
            {
                MechatronicAddin.ErrorHandlingService.LogWarning(
                    $"Unrecognizable entity found in sketch for {name}. Unrecognizable entities will be ignored.");
            }

            // Match entities against each curve
            foreach (var curve in geometry.Curves)
            {
                // Parameters 0.0 and 1.0 give the curve's end points; Z is dropped because the
                // entity end points compared below are 2D.
                var start = curve.EvaluateXYZ(0.0);
                var end = curve.EvaluateXYZ(1.0);
                Point2D curveStart = new Point2D(start.X, start.Y);
                Point2D curveEnd = new Point2D(end.X, end.Y);

                // These flags are reset for each entity, so an entity never inherits the match
                // state of an earlier entity in the same curve's loop.
                foreach (var entity in entities)
                {
                    bool reversed = false;
                    bool isConnected = false;
                    var entityType = entity.Value.GetEntityType();
                    var isEllipse = entityType == ProEntity2D.EntityType.ELLIPSE;
                    var isCircle = entityType == ProEntity2D.EntityType.CIRCLE;
                    if (isEllipse || isCircle)
                    {
                        // This count covers every geometry curve, not the current one. A circle
                        // entity therefore matches on the very first curve whenever the geometry
                        // holds two or more arcs anywhere. For example, a circle split into two
                        // half arcs gives arcCount 2, so the circle entity is returned alone.
                        var arcCount = geometry.Curves.Count(x => x.CurveType == ProCurveData.ProEnttype.ARC);

                        // Ellipse is matched by an ellipse curve,
                        // circle is matched by a circle curve or by two or more arcs
                        if (isEllipse && geometry.Curves.Any(x => x.CurveType == ProCurveData.ProEnttype.ELLIPSE)
                            || isCircle && (arcCount >= 2 || geometry.Curves.Any(x => x.CurveType == ProCurveData.ProEnttype.CIRCLE)))
                        {
                            isConnected = true;
                        }
                    }
                    else
                    {
                        var entityEndPoints = entity.Value.GetStartEndPoints();
                        // Example: for a curve from (0,0) to (10,0), a line entity from (0,0) to
                        // (10,0) matches forward, while one from (10,0) to (0,0) falls to the next
                        // branch and is stored with Backward true.
                        if (entityEndPoints.Item1.Equals(curveStart, epsilon) &&
                            entityEndPoints.Item2.Equals(curveEnd, epsilon))
                        {
                            isConnected = true;
                        }
                        else if (entityEndPoints.Item1.Equals(curveEnd, epsilon) &&
                                 entityEndPoints.Item2.Equals(curveStart, epsilon))
                        {
                            reversed = true;
                            isConnected = true;
                        }
                    }

                    // An entity already in the result is passed over and the search goes on to
                    // later entities, so two curves with the same end points can pick up two
                    // different overlapping entities. The break below limits each curve to one new
                    // segment.
                    if (isConnected && !resultSegments.Any(x => x.EntityId == entity.Key))
                    {
                        CurveSegment segment = new CurveSegment
                        {
                            Entity = entity.Value,
                            EntityId = entity.Key,
                            Backward = reversed
                        };
                        resultSegments.Add(segment);

                        // ellipse or circle can be only one
                        if (isEllipse || isCircle)
                        {
                            // This early return skips filtering and sorting, so a lone circle or
                            // ellipse comes back unchanged whatever the flags say.
                            return resultSegments;
                        }

                        break;
                    }
                }
            }

            // Filtering runs before sorting, so duplicates removed here never take part in
            // chaining.
            if (needFilteringSameSegments)
            {
                resultSegments = FilterSegments(resultSegments, epsilon);
            }

            if (needSorting)
            {
                resultSegments = SortSegments(resultSegments, epsilon, name);
            }

            return resultSegments;
        }

        /// <summary>
        /// Sorts entities with same kind, reverts entity's direction if one is needed.
        /// </summary>
        /// <param name="sourceSegments">
        /// Entities to sort
        /// </param>
        /// <param name="epsilon">
        /// Epsilon used for check entities for equality
        /// </param>
        /// <param name="name">
        /// Name of sketch
        /// </param>
        /// <returns>
        /// List of sorted segments
        /// </returns>
        internal static List<CurveSegment> SortSegments(
            List<CurveSegment> sourceSegments,
            double epsilon,
            string name)
        {
            // No segments == no problem
            if (sourceSegments.Count == 0)
            {
                // The caller's list instance is returned as-is, so callers must handle an empty
                // result themselves.
                MechatronicAddin.ErrorHandlingService.Logger.Warn("There are no segments in sketch for " + name);
                return sourceSegments;
            }

            // Single segment == no need to check them order
            if (sourceSegments.Count == 1)
            {
                // A single segment is returned without any orientation check; only a non-closed
                // type triggers the warning.
                var type = sourceSegments.First().Entity.GetEntityType();
                if (type != ProEntity2D.EntityType.ELLIPSE && type != ProEntity2D.EntityType.CIRCLE)
                {
                    // Wrong segments will be filtered out by a filter further.
                    MechatronicAddin.ErrorHandlingService.Logger.Warn("Sketch for " + name + " has only one wrong segment");
                }

                return sourceSegments;
            }

            // Forming list of segments that are connected.
            List<CurveSegment> inputSegments = new List<CurveSegment>(sourceSegments);
            // inputSegments is a copy, so removals below leave the caller's list intact. The
            // CurveSegment objects are shared, though, so the Backward values set below are also
            // visible through sourceSegments.
            List<CurveSegment> contour = new List<CurveSegment>();

            // First segment may be reverted.
            var first = inputSegments.First();
            contour.Add(first);
            inputSegments.Remove(first);

            // Getting end point of first segment.
            Point2D lastSegmentStart = first.Backward
                                           ? first.Entity.GetStartEndPoints().Item1
                                           : first.Entity.GetStartEndPoints().Item2;

            // lastSegmentStart holds the free tip of the chain, which is the first segment's end
            // point, or its start point when it is Backward. Each outer pass appends at most one
            // segment whose start or end touches the tip, then moves the tip to that segment's
            // other end. Example: A (0,0)->(1,0), B (1,1)->(1,0), C (1,1)->(0,0). A gives tip
            // (1,0); B's end matches, so B gets Backward true and the tip becomes (1,1); C's start
            // matches, so C is forward and the tip becomes (0,0).
            var n = inputSegments.Count;
            for (var i = 0; i < n; i++)
            {
                foreach (var segment in inputSegments)
                {
                    var curStartEnd = segment.Entity.GetStartEndPoints();

                    // Orientation is taken from which end meets the chain, and the segment's
                    // Backward flag is set to match. Only the first segment's flag is honoured.
                    if (lastSegmentStart.Equals(curStartEnd.Item1, epsilon))
                    {
                        segment.Backward = false;
                        contour.Add(segment);
                        // Removing from the list being enumerated is allowed here only because the
                        // break on the next line leaves the foreach at once; continuing the
                        // enumeration after Remove would throw.
                        inputSegments.Remove(segment);
                        lastSegmentStart = curStartEnd.Item2;
                        break;
                    }

                    if (lastSegmentStart.Equals(curStartEnd.Item2, epsilon))
                    {
                        segment.Backward = true;
                        contour.Add(segment);
                        inputSegments.Remove(segment);
                        lastSegmentStart = curStartEnd.Item1;
                        break;
                    }
                }
            }

            // Giving warning if countour has disconnected segments.
            if (inputSegments.Count > 0)
            {
                // If there are some elements left, then some of contour's segments are disconnected, but will be included.
                MechatronicAddin.ErrorHandlingService.Logger.Warn("Some segments in sketch for " + name + " are disconnected");
                // Unchained segments are appended in their remaining order, and their Backward
                // flags are left as they came in.
                contour.AddRange(inputSegments);
            }

            // Returning contour.
            return contour;
        }

        /// <summary>
        /// In given list of segments filters out segments which are similar to others. Two segments considered to be similar if
        /// their geometry and the position of end points are equal within calculation error. More detailed restrictions for
        /// each segment type may be seen in <see cref="CurveFactory.IsSimilar(CurveSegment, CurveSegment, double)"/>.
        /// </summary>
        /// <param name="entities">
        /// Segments among what similar one's will be sought and filtered.
        /// </param>
        /// <param name="epsilon">
        /// Value that helps to decide whether two values is equal. Two values are considered to be equal if their absolute value of
        /// difference is less than epsilon.
        /// </param>
        /// <returns>
        /// List containing only non-similar segments.
        /// </returns>
        internal static List<CurveSegment> FilterSegments(List<CurveSegment> entities, double epsilon)
        {
            // Segments of unsupported types are dropped. The first circle or ellipse is kept and
            // ends the scan, so for [line, circle, line] the result is [line, circle]. For every
            // other segment the first occurrence is kept and later similar ones are skipped, which
            // costs one comparison against each kept segment.
            var outputList = new List<CurveSegment>();

            foreach (var entity in entities)
            {
                if (IsSupportedEntityType(entity.Entity))
                {
                    var entityType = entity.Entity.GetEntityType();
                    if (entityType == ProEntity2D.EntityType.ELLIPSE || entityType == ProEntity2D.EntityType.CIRCLE)
                    {
                        // Ellipse or circle means that it is single entity, and the rest of entities is not needed anymore
                        outputList.Add(entity);
                        break;
                    }

                    if (!outputList.Any(s => s.IsSimilar(entity, epsilon)))
                    {
                        outputList.Add(entity);
                    }
                }
            }

            return outputList;
        }

        /// <summary>
        /// Checks if two segments are similar. Those segments are considered to be similar if and only if:
        /// <list type="bullet">
        ///     <item>
        ///         <description>
        ///             They have equal type;
        ///         </description>
        ///     </item>
        ///     <item>
        ///         <description>
        ///             If and only if segments are lines: their end points coincide in either direction;
        ///         </description>
        ///     </item>
        ///     <item>
        ///         <description>
        ///             If and only if segments are arcs: they have equal centers, radii and sweep angles, and their end points coincide in either direction.
        ///         </description>
        ///     </item>
        ///     <item>
        ///         <description>
        ///             If and only if segments are polylines: they are the same or have equal amount of polyline points, and their points coincide.
        ///         </description>
        ///     </item>
        ///     <item>
        ///         <description>
        ///             If and only if segments are spline: they have equal tangency type, equal amount of points that coincide with each other and
        ///             their start and end tangent angles are equal.
        ///         </description>
        ///     </item>
        /// </list>
        /// </summary>
        /// <returns>
        /// <code>true</code> if segments are similar; <code>false</code> otherwise.
        /// </returns>
        private static bool IsSimilar(this CurveSegment segment1, CurveSegment segment2, double epsilon)
        {
            // Segments of different types are never similar, so a line and a one-segment polyline
            // with the same points both survive filtering.
            var type1 = segment1.Entity.GetEntityType();
            var type2 = segment2.Entity.GetEntityType();
            if (type1 != type2)
            {
                return false;
            }

            switch (type1)
            {
                case ProEntity2D.EntityType.LINE:
                    var (point1, point2) = segment1.Entity.GetStartEndPoints();
                    var (pointA, pointB) = segment2.Entity.GetStartEndPoints();

                    // Segments can be located in any direction, so both orientations are checked
                    var isSame = (point1.Equals(pointA, epsilon) && point2.Equals(pointB, epsilon))
                           || (point1.Equals(pointB, epsilon) && point2.Equals(pointA, epsilon));

                    return isSame;

                case ProEntity2D.EntityType.ARC:
                    var arc1 = segment1.Entity as ProEntityArc2D;
                    var arc2 = segment2.Entity as ProEntityArc2D;
                    // Sweep is compared as the absolute start-to-end angle difference, so arcs of
                    // equal size traced in opposite directions pass this test. The final check
                    // then accepts matching end points in either order.
                    var representsSameArc = arc1.Center.Equals(arc2.Center, epsilon)
                                            && System.Math.Abs(arc1.Radius - arc2.Radius) < epsilon
                                            && System.Math.Abs(System.Math.Abs(arc1.StartAngle - arc1.EndAngle)
                                                               - System.Math.Abs(arc2.StartAngle - arc2.EndAngle)) < epsilon
                                            && ((arc1.StartPoint.Equals(arc2.StartPoint, epsilon) && arc1.EndPoint.Equals(arc2.EndPoint, epsilon))
                                                || (arc1.StartPoint.Equals(arc2.EndPoint, epsilon) && arc1.EndPoint.Equals(arc2.StartPoint, epsilon)));

                    return representsSameArc;

                case ProEntity2D.EntityType.POLYLINE:
                    var polyline1 = segment1.Entity as ProEntityPolyline2D;
                    var polyline2 = segment2.Entity as ProEntityPolyline2D;
                    var points1 = polyline1.Points;
                    var points2 = polyline2.Points;
                    // Polylines match when their points agree in the same order, or when one is
                    // the reverse of the other. For example, [a,b,c] against [c,b,a] fails the
                    // first loop at index 0 but passes the second loop completely.
                    var cnt = points1.Count();
                    if (cnt != points2.Count())
                    {
                        return false;
                    }

                    int i = 0;
                    for (; i < cnt; i++)
                    {
                        if (!points1[i].Equals(points2[i], epsilon))
                        {
                            break;
                        }
                    }

                    if (i == cnt)
                    {
                        return true;
                    }

                    int j = 0;
                    for (; j < cnt; j++)
                    {
                        if (!points1[j].Equals(points2[cnt - j - 1], epsilon))
                        {
                            break;
                        }
                    }

                    if (j == cnt)
                    {
                        return true;
                    }

                    // Leaving the switch here falls through to the final return false.
                    break;
                case ProEntity2D.EntityType.SPLINE:
                    var spline1 = segment1.Entity as ProEntitySpline2D;
                    var spline2 = segment2.Entity as ProEntitySpline2D;
                    // Splines are checked for the same tangency type and end tangent angles first;
                    // their points are then compared in the same order only, so a reversed spline
                    // does not count as similar.
                    var hasSameTangency = spline1.TanType == spline2.TanType
                                          && System.Math.Abs(spline1.StartTangentAngle - spline2.StartTangentAngle)
                                          < epsilon
                                          && System.Math.Abs(spline1.EndTangentAngle - spline2.EndTangentAngle) < epsilon;
                    if (!hasSameTangency)
                    {
                        return false;
                    }

                    var points3 = spline1.Points;
                    var points4 = spline2.Points;
                    if (points3.Count() != points4.Count())
                    {
                        return false;
                    }

                    for (int k = 0; k < points3.Count(); k++)
                    {
                        if (!points3[k].Equals(points4[k], epsilon))
                        {
                            return false;
                        }
                    }

                    return true;
                // Circles and ellipses are never reported as similar; FilterSegments stops at the
                // first one before comparing it.
                case ProEntity2D.EntityType.ELLIPSE:
                    // Ellipse can be only 1
                    break;
                case ProEntity2D.EntityType.CIRCLE:
                    // Circle can be only 1
                    break;
            }

            return false;
        }

        /// <summary>
        /// A new Graph is built on each call, because GetContours empties the graph's edge set as
        /// it walks it. Each graph edge becomes a segment whose entity is looked up by id in
        /// section.Entities, and Reverted carries over as Backward.
        /// </summary>
        public static IEnumerable<Curve> GetContourCurve(SectionData section, SectionGeometry geometry)
        {
            // Get contour loops
            var contours = new List<Curve>();
            var graph = new Graph(section);
            var loop = graph.GetContours();
            if (loop.Any())
            {
                foreach (var crossLoop in loop)
                {
                    var contour = new Curve
                                      {
                                          Geometry = geometry,
                                          Section = section.Section,
                                      };
                    var loopEntities = crossLoop.Select(
                        e => new CurveSegment
                                 {
                                     Entity = section.Entities[e.EntityId],
                                     EntityId = e.EntityId,
                                     Backward = e.Reverted
                                 }).ToList();

                    // A loop whose cross-product sum is not negative is reversed in place before
                    // it is stored.
                    if (!IsContourCW(loopEntities, section.Section))
                    {
                        ReverseContour(loopEntities);
                    }

                    contour.Entities = loopEntities;
                    contours.Add(contour);
                }
            }

            return contours;
        }

        /// <summary>
        /// Step 1 uses the defaults of GetEntitiesBasedOnCurves, so no similarity filtering but
        /// chaining by end points. When neither step yields segments, null is returned and callers
        /// must check for it.
        /// </summary>
        public static Curve GetBoardContourCurve(SectionData section, SectionGeometry geometry, double epsilon)
        {
            // 1. try to convert entities directly
            var entities = GetEntitiesBasedOnCurves(section, geometry, epsilon, "board outline");
            if (entities.Any())
            {
                return
                    new Curve
                        {
                            Geometry = geometry, Section = section.Section, Entities = entities
                        };
            }

            // 2. otherwise try to find closed contour
            var closedCurves = GetContourCurve(section, geometry);
            if (closedCurves.Any())
            {
                return closedCurves.FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Circles and ellipses count unless they are construction entities. A spline counts when
        /// its points at parameters 0.0 and 1.0 coincide within epsilon, and its construction
        /// status is not checked. Every other entity type returns false.
        /// </summary>
        private static bool IsClosedShapeEntity(int id, ProEntity2D entity, SectionData section, double epsilon)
        {
            if (entity is ProEntityCircle2D || entity is ProEntityEllipse2D)
            {
                return !section.IsConstructionEntity(id);
            }

            if (entity is ProEntitySpline2D)
            {
                var start = section.Section.EvaluateEntityCoord(id, 0.0);
                var finish = section.Section.EvaluateEntityCoord(id, 1.0);
                return start.Equals(finish, epsilon);
            }

            return false;
        }

        /// <summary>
        /// Samples start, middle and end of each segment in traversal order and adds the cross
        /// products of consecutive sampled edges, both across each joint and inside each segment.
        /// Example: a counter-clockwise unit square of four lines adds 0.5*0.5 = 0.25 at each
        /// corner and 0 along the straight parts, giving 1.0, which is not negative and so returns
        /// false.
        /// </summary>
        private static bool IsContourCW(List<CurveSegment> contour, ProSection section)
        {
            var prevCurveSegment = contour[contour.Count - 1];
            var prevSegmentPoints = new Point3D[3];
            EvaluateSegmentPoints(prevSegmentPoints, prevCurveSegment, section);
            var sum = 0.0;

            var segmentPoints = new Point3D[3];
            foreach (var nextCurveSegment in contour)
            {
                EvaluateSegmentPoints(segmentPoints, nextCurveSegment, section);
                sum += EdgesCross(prevSegmentPoints[1], prevSegmentPoints[2], segmentPoints[0], segmentPoints[1]);
                sum += EdgesCross(segmentPoints[0], segmentPoints[1], segmentPoints[1], segmentPoints[2]);

                prevCurveSegment = nextCurveSegment;
                // segmentPoints is refilled on the next iteration, so without this copy the
                // previous and current points would be the same array and the joint term would
                // compare a segment with itself.
                prevSegmentPoints = (Point3D[])segmentPoints.Clone();
            }

            return sum < 0.0;
        }

        /// <summary>
        /// Fills points with start, middle and end in traversal order: for a Backward segment,
        /// parameter 1.0 goes into index 0 so index 0 is always where the walk enters the segment.
        /// </summary>
        private static void EvaluateSegmentPoints(Point3D[] points, CurveSegment segment, ProSection section)
        {
            if (segment.Backward)
            {
                points[2] = section.EvaluateEntityCoord(segment.EntityId, 0.0);
                points[1] = section.EvaluateEntityCoord(segment.EntityId, 0.5);
                points[0] = section.EvaluateEntityCoord(segment.EntityId, 1.0);
            }
            else
            {
                points[0] = section.EvaluateEntityCoord(segment.EntityId, 0.0);
                points[1] = section.EvaluateEntityCoord(segment.EntityId, 0.5);
                points[2] = section.EvaluateEntityCoord(segment.EntityId, 1.0);
            }
        }

        /// <summary>
        /// Returns the Z component of the 2D cross product of vectors p00-&gt;p01 and p10-&gt;p11.
        /// It is positive when the second vector turns counter-clockwise from the first, for
        /// example (1,0) then (0,1) gives 1.
        /// </summary>
        private static double EdgesCross(Point3D p00, Point3D p01, Point3D p10, Point3D p11)
        {
            var dx0 = p01.X - p00.X;
            var dy0 = p01.Y - p00.Y;
            var dx1 = p11.X - p10.X;
            var dy1 = p11.Y - p10.Y;

            return dx0 * dy1 - dx1 * dy0;
        }

        /// <summary>
        /// Keeps the first segment in place, reverses the order of the rest and flips every
        /// Backward flag, so [A,B,C,D] becomes [A',D',C',B'] and the loop is walked the other way
        /// from the same segment. The list is changed in place and keeps the same segment objects;
        /// a single segment is only flipped.
        /// </summary>
        private static void ReverseContour(List<CurveSegment> contour)
        {
            if (contour.Count == 0)
            {
                return;
            }

            if (contour.Count < 2)
            {
                contour[0].Backward = !contour[0].Backward;
                return;
            }

            var start = new List<CurveSegment>();
            var n = contour.Count;
            start.Add(contour[0]);
            for (var i = n - 1; i > 0; i--)
            {
                start.Add(contour[i]);
            }

            contour.Clear();

            foreach (var curveSegment in start)
            {
                curveSegment.Backward = !curveSegment.Backward;
                contour.Add(curveSegment);
            }
        }

        /// <summary>
        /// Vertices are groups of SAME_POINT constraint references; edges are non-construction
        /// entities keyed by entity id, each holding the vertex ids of its start (I0) and end (I1).
        /// GetContours removes edges as it walks them, so a Graph yields its contours only once.
        /// </summary>
        public class Graph
        {
            public class Edge
            {
                public int EntityId { get; set; }

                public int I0 { get; set; }

                public int I1 { get; set; }

                /// <summary>
                /// Set only on copies made in GetContours when an edge is walked from its end
                /// vertex to its start vertex.
                /// </summary>
                public bool Reverted { get; set; }
            }

            private class Vertex
            {
                public int Id { get; set; }

                public List<Connection> Connections { get; set; }
            }

            private class Connection
            {
                public int EdgeId { get; set; }

                /// <summary>
                /// 0 for the entity's start point, 1 for its end point, Undefined for any other
                /// point type.
                /// </summary>
                public int EdgeEnd { get; set; }
            }

            private List<Vertex> vertices = new List<Vertex>();

            private Dictionary<int, Edge> edges = new Dictionary<int, Edge>();

            /// <summary>
            /// Example: a constraint joining (5, END) and (7, START) creates vertex 0, so edge 5
            /// gets I1 = 0 and edge 7 gets I0 = 0. A later constraint with (7, START) and (9, END)
            /// shares a reference and reuses vertex 0. Construction entities still add connections
            /// to vertices but get no edge.
            /// </summary>
            public Graph(SectionData section)
            {
                // Collect possible vertices
                foreach (var cons in section.Constraints)
                {
                    if (cons.Value.ConstraintType != ProSectionConstraint.ProConstraintType.SAME_POINT)
                    {
                        continue;
                    }

                    var connections = cons.Value.References.Select(
                        r =>
                        new Connection { EdgeId = r.Id, EdgeEnd = this.GetEdgeEndIndex(r.PointType) });

                    // The vertex id is resolved from all references before any edge is updated, so
                    // every non-construction reference in this constraint gets the same id.
                    int id = this.FindVertex(connections);

                    foreach (var r in cons.Value.References)
                    {
                        if (section.IsConstructionEntity(r.Id))
                        {
                            continue;
                        }

                        if (!edges.ContainsKey(r.Id))
                        {
                            // A reference whose point type is neither START nor END creates an
                            // edge with both ends Undefined; GetContours drops such an edge when
                            // it is picked first.
                            var edge = new Edge
                                           {
                                               EntityId = r.Id,
                                               I1 = r.PointType == ProSection.SectionPointType.END ? id : Undefined,
                                               I0 = r.PointType == ProSection.SectionPointType.START ? id : Undefined
                                           };
                            edges.Add(r.Id, edge);
                        }
                        else
                        {
                            Edge edge = edges[r.Id];
                            if (r.PointType == ProSection.SectionPointType.END)
                            {
                                edge.I1 = id;
                            }

                            if (r.PointType == ProSection.SectionPointType.START)
                            {
                                edge.I0 = id;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Takes any remaining edge and walks from its end vertex, preferring an edge that
            /// starts there and otherwise taking one that ends there in reverse, until the start
            /// vertex is reached again. Example: edges 5 (0-&gt;1), 7 (2-&gt;1) and 9 (2-&gt;0)
            /// give the loop [5, 7 reversed, 9]. Every visited edge is removed even when the walk
            /// fails, so each pass shrinks the set and the outer loop ends.
            /// </summary>
            public IEnumerable<List<Edge>> GetContours()
            {
                var loopEntities = new List<Edge>();
                var contours = new List<List<Edge>>();
                while (edges.Count != 0)
                {
                    var has = false;

                    // Pick first edge
                    var startEntity = edges.First();
                    loopEntities = new List<Edge> { startEntity.Value };
                    var startVertex = startEntity.Value.I0;
                    var lastContourVertex = startEntity.Value.I1;
                    edges.Remove(startEntity.Key);
                    // The edge was already removed above, so skipping it here cannot loop forever.
                    if (startVertex == Undefined)
                    {
                        continue;
                    }

                    // Iterate over
                    while (lastContourVertex != startVertex)
                    {
                        // An undefined end has no EQUAL constraint, so the chain is open there.
                        if (lastContourVertex == Undefined)
                        {
                            has = true;
                            break;
                        }

                        var connectedEdgeI0 = edges.FirstOrDefault(e => e.Value.I0 == lastContourVertex);
                        if (connectedEdgeI0.Value != null)
                        {
                            loopEntities.Add(connectedEdgeI0.Value);
                            lastContourVertex = connectedEdgeI0.Value.I1;
                            edges.Remove(connectedEdgeI0.Key);
                            continue;
                        }

                        var connectedEdgeI1 = edges.FirstOrDefault(e => e.Value.I1 == lastContourVertex);
                        if (connectedEdgeI1.Value != null)
                        {
                            // A reversed copy is stored rather than changing the dictionary entry;
                            // I0 and I1 keep their original values, which is why the walk
                            // continues from I0.
                            var entity = new Edge
                                             {
                                                 EntityId = connectedEdgeI1.Value.EntityId,
                                                 I0 = connectedEdgeI1.Value.I0,
                                                 I1 = connectedEdgeI1.Value.I1,
                                                 Reverted = true
                                             };
                            loopEntities.Add(entity);
                            lastContourVertex = entity.I0;
                            edges.Remove(connectedEdgeI1.Key);
                            continue;
                        }

                        // No remaining edge touches this vertex, so the chain is open and is
                        // discarded; its edges stay removed.
                        has = true;
                        break;
                    }

                    if (!has)
                    {
                        contours.Add(loopEntities);
                    }
                }

                return contours;
            }

            private int GetEdgeEndIndex(ProSection.SectionPointType pointType)
            {
                if (pointType == ProSection.SectionPointType.START)
                {
                    return 0;
                }

                if (pointType == ProSection.SectionPointType.END)
                {
                    return 1;
                }

                return Undefined;
            }

            /// <summary>
            /// Joins the first vertex that shares any (edge, end) pair with the new connections and
            /// adds them to it, even when some are already there. Otherwise it creates a vertex
            /// whose id is the current count, so ids run 0, 1, 2 and so on.
            /// </summary>
            private int FindVertex(IEnumerable<Connection> connections)
            {
                var v = vertices.FirstOrDefault(vertex => this.SameVertex(vertex.Connections, connections));
                if (v == null)
                {
                    v = new Vertex { Id = vertices.Count, Connections = connections.ToList() };
                    vertices.Add(v);
                    return v.Id;
                }

                v.Connections.AddRange(connections);

                return v.Id;
            }

            /// <summary>
            /// Returns true as soon as any connection in set1 has the same edge id and end as one
            /// in set0; empty sets never match.
            /// </summary>
            private bool SameVertex(IEnumerable<Connection> set0, IEnumerable<Connection> set1)
            {
                foreach (var c1 in set1)
                {
                    var first = set0.FirstOrDefault(c => c.EdgeId == c1.EdgeId && c.EdgeEnd == c1.EdgeEnd);
                    if (first != null)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
    }
}
