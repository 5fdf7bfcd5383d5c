/*
 * Turns board-level sketch edits (adds, removals, fillets and chamfers) into edits of a Creo
 * sketch section that drives an extrude feature. The edit methods do not touch the section right
 * away. ApplyAdd, ApplyRemove, AddFillet and AddChamfer only queue new entities in curvesToAdd and
 * mark existing entity ids in entitiesToRemove. AfterApplyChanges then applies both lists in one
 * pass, constrains endpoints that touch, adds dimensions, solves the section and redefines the
 * feature. Incoming coordinates are converted with AdToCreo or MakeCreoPoint, and new endpoints
 * are snapped to fixed points or to existing endpoints so that they join up.
 */
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Utils;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// An instance is tied at construction to one sketch feature and one extrude feature. Changes
    /// queued on it reach the section only when AfterApplyChanges runs.
    /// </summary>
    public class SketchChangesApplicator : ISketchChangesApplicator
    {
        private readonly ICreoHostingService creoHostingService;
        private readonly IErrorHandlingService errorHandlingService;
        /// <summary>
        /// Converts incoming coordinates into section coordinates and supplies both tolerances.
        /// NormalEpsilon is used for lookups and snapping, and GeometryEpsilon for endpoint
        /// matching in removals and constraints.
        /// </summary>
        private readonly GeometryTransformService transformService;
        /// <summary>
        /// Holds the owning solid, the sketch feature, its extracted element tree and the section
        /// inside that tree. Every section edit goes through this section, and the same tree is
        /// handed back to Redefine.
        /// </summary>
        private readonly SketchedCurveFactory.FeatureContext featureContext;
        /// <summary>
        /// Read only once, after the redefine, to judge whether the batch left the extrude in a
        /// working state.
        /// </summary>
        private readonly ProFeature extrudefeature;
        /// <summary>
        /// Fixed points in section units, or null when none were given. GetExistingPoint prefers
        /// them over any sketch endpoint.
        /// </summary>
        private readonly List<Point2D> fixedPoints;
        /// <summary>
        /// Modifying polylines and arcs is not offered, which is why ApplyModify returns false.
        /// </summary>
        public bool SupportsModifyPolylines => false;
        public bool SupportsModifyArcs => false;

        public bool SupportsAddFilet => true;

        public bool SupportsAddChamfer => true;

        /// <summary>
        /// New entities waiting to be added. Each has EntityId -1 until AfterApplyChanges adds it
        /// and stores the id the section returns. Fillet and chamfer may take out queued entries
        /// that they replace.
        /// </summary>
        readonly List<CurveSegment> curvesToAdd = new List<CurveSegment>();
        /// <summary>
        /// Ids of existing section entities to delete in AfterApplyChanges. The lookup helpers skip
        /// these ids so that a marked entity is not matched again.
        /// </summary>
        readonly List<int> entitiesToRemove = new List<int>();

        /// <summary>
        /// Fixed points are converted one axis at a time with AdToCreo, the same way ApplyAdd
        /// converts new endpoints, so the two can be compared directly in GetExistingPoint.
        /// </summary>
        public SketchChangesApplicator(ProFeature extrudefeature, ProFeature sketchfeature,GeometryTransformService transformService,IErrorHandlingService errorHandlingService, ICreoHostingService creoHostingService, List<BoardPoint> fixedPoints = null)
        {
            this.creoHostingService = creoHostingService;
            this.errorHandlingService = errorHandlingService;
            this.transformService = transformService;
            this.fixedPoints = fixedPoints?.Select(p => new Point2D(transformService.AdToCreo(p.X), transformService.AdToCreo(p.Y))).ToList();
            this.extrudefeature = extrudefeature;
            // The element tree is extracted once here. All later section edits change the section
            // held inside it, and AfterApplyChanges redefines the feature with this same tree.
            featureContext = new SketchedCurveFactory.FeatureContext
            {
               Solid = sketchfeature.Owner,
               Feature = sketchfeature,
               RootElement = sketchfeature.ElemtreeExtract()
            };
            // Set after the initializer because it is read out of the RootElement assigned there.
            featureContext.Section = SketchedCurveFactory.ExtractSection(featureContext.RootElement);
        }

        /// <summary>
        /// Replaces the polyline's second point with the end of the sketch entity that is not
        /// fixedPoint. The polyline then covers the whole sketch entity before it is shortened. If
        /// neither end matches fixedPoint, the entity's start point is used.
        /// </summary>
        private void CutLineBySketchLine(PolylineShape line, ProEntity2D sketchLine, Point2D fixedPoint)
        {
            if (fixedPoint.Equals(sketchLine.GetStartEndPoints().Item1, transformService.NormalEpsilon))
            {
                line.Points[1] = transformService.MakeBoardPoint(sketchLine.GetStartEndPoints().Item2,featureContext.Section.Location);
                return;
            }
            line.Points[1] = transformService.MakeBoardPoint(sketchLine.GetStartEndPoints().Item1, featureContext.Section.Location);
        }

        /// <summary>
        /// Nothing is prepared before a batch; returning true lets the batch go ahead.
        /// </summary>
        public bool BeforeApplyChanges(object mcadSketch, List<SketchChange> sketchChanges)
        {
            return true;
        }

        /// <summary>
        /// Applies the queued removals and additions, then joins each new entity to every entity
        /// whose endpoints touch it. An entity that touches nothing is given a location dimension,
        /// and arcs get a radius dimension. Finally the section is solved and the feature
        /// redefined. The result is true only if every same-point constraint succeeded and the
        /// extrude is still active.
        /// </summary>
        public bool AfterApplyChanges(object mcadSketch, List<GeometricShape> newSegments, bool changesApplicationWasFailed)
        {
            var section = featureContext.Section;

            // Intent manager is off during the bulk edit. Removals run before additions, and each
            // add stores its assigned id so the constraint pass below can refer to the new entity.
            section.IntentManagerMode = false;
            foreach (var id in entitiesToRemove)
                section.RemoveEntity(id);
            foreach (var curve in curvesToAdd)
                curve.EntityId = featureContext.Section.AddEntity(curve.Entity);
            section.IntentManagerMode = true;

            // Collects every ConstraintSamePoints result with AND. One failure makes the method
            // return false, but the remaining constraints are still added.
            var isSolved = true;
            foreach (var curve in curvesToAdd)
            {
                var type = curve.Entity.GetEntityType();
                var curvePoints = curve.Entity.GetStartEndPoints();
                bool isStartConnected = false;
                bool isEndConnected = false;
                var sketchPoints = curve.Entity.GetStartEndPoints();
                // The entity list is read again for each curve, so it already holds every newly
                // added entity and the removals are gone.
                var otherCurves = section.GetEntitiesList()
                    .Select(id => new Tuple<int, ProEntity2D>(id, section.GetEntity(id))).ToList();
                var curvePoints0 = curvePoints;
                foreach (var tuple in otherCurves)
                {
                    if (tuple.Item1 == curve.EntityId)
                        continue;
                    var otherCurvePoints = tuple.Item2.GetStartEndPoints();
                    // All four start/end pairings are tested, and one neighbour can match at both
                    // ends. For example, a line from (0,0) to (5,0) and an arc from (5,0) to (0,0)
                    // get two constraints: START to END and END to START.
                    if (otherCurvePoints.Item1 != null && otherCurvePoints.Item1.Equals(curvePoints0.Item1, transformService.GeometryEpsilon))
                    {
                        isSolved &= SketchedCurveFactory.ConstraintSamePoints(featureContext, tuple.Item1, ProSection.SectionPointType.START, curve.EntityId, ProSection.SectionPointType.START);
                        isStartConnected = true;
                    }

                    if (otherCurvePoints.Item1 != null && otherCurvePoints.Item1.Equals(curvePoints0.Item2, transformService.GeometryEpsilon))
                    {
                        isSolved &= SketchedCurveFactory.ConstraintSamePoints(featureContext, tuple.Item1, ProSection.SectionPointType.START, curve.EntityId, ProSection.SectionPointType.END);
                        isEndConnected = true;
                    }

                    if (otherCurvePoints.Item2 != null && otherCurvePoints.Item2.Equals(curvePoints0.Item1, transformService.GeometryEpsilon))
                    {
                        isSolved &= SketchedCurveFactory.ConstraintSamePoints(featureContext, tuple.Item1, ProSection.SectionPointType.END, curve.EntityId, ProSection.SectionPointType.START);
                        isStartConnected = true;
                    }

                    if (otherCurvePoints.Item2 != null && otherCurvePoints.Item2.Equals(curvePoints0.Item2, transformService.GeometryEpsilon))
                    {
                        isSolved &= SketchedCurveFactory.ConstraintSamePoints(featureContext, tuple.Item1, ProSection.SectionPointType.END, curve.EntityId, ProSection.SectionPointType.END);
                        isEndConnected = true;
                    }
                }

                // A curve that shares no endpoint with anything is pinned by a dimension to the
                // axes, measured at its midpoint. If either endpoint is missing, the origin is
                // used instead.
                if (!isStartConnected && !isEndConnected)
                {
                    Point2D mid;
                    if (sketchPoints.Item1 != null && sketchPoints.Item2 != null)
                    {
                        mid = new Point2D((sketchPoints.Item1.X + sketchPoints.Item2.X) / 2,
                            (sketchPoints.Item1.Y + sketchPoints.Item2.Y) / 2);
                    }
                    else
                    {
                        mid = new Point2D(0, 0);
                    }

                    // Backward curves are dimensioned at their END point, others at their START.
                    SketchedCurveFactory.DimensionPointToAxes(featureContext, curve.EntityId, curve.Backward ? ProSection.SectionPointType.END : ProSection.SectionPointType.START, mid);
                }

                // Arcs also get their radius dimensioned, whether or not they are connected.
                if (type == ProEntity2D.EntityType.ARC)
                {
                    SketchedCurveFactory.DimensionArcRadius(featureContext, curve.EntityId);
                }
            }
            // The rigid solve also runs with intent manager off. Only then is the edited tree
            // written back, without display, so the feature rebuilds from the new section.
            featureContext.Section.IntentManagerMode = false;
            featureContext.Section.SolveRigid();
            featureContext.Section.IntentManagerMode = true;
            featureContext.Feature.Redefine(featureContext.RootElement, ProFeature.CreateOptions.DO_NOT_DISPLAY);
            return isSolved && extrudefeature.FeatureStatus == ProFeature.Status.ACTIVE;
        }

        /// <summary>
        /// Finds a sketch entity, or a queued curve, that has an endpoint at refpoint and runs in
        /// the same direction as the polyline. It is used when no exact endpoint match exists, for
        /// example after an earlier edit has already shortened the line. exceptLine is never
        /// returned, which keeps both fillet lines from resolving to the same entity. Returns the
        /// first match or null.
        /// </summary>
        private Tuple<int, ProEntity2D> GetSketchLine(PolylineShape polyline, BoardPoint refpoint, ProEntity2D exceptLine = null)
        {
            var section = featureContext.Section;
            var start = transformService.MakeCreoPoint(polyline.Points[0], section.Location);
            var end = transformService.MakeCreoPoint(polyline.Points[1], section.Location);
            // start minus end, a vector from Points[1] towards Points[0].
            var direction = new { X = start.X - end.X, Y = start.Y - end.Y };

            // If Points[1] is the corner, the vector is flipped, so direction always points from
            // the far end towards refpoint. The 20 is a tolerance in incoming units.
            if (polyline.Points[1].IsCloseTo(refpoint, 20))
            {
                direction = new {X = -direction.X, Y = -direction.Y};
            }

            var others = section.GetEntitiesList()
                .Select(id => new Tuple<int, ProEntity2D>(id, section.GetEntity(id))).ToList();

            // Queued curves still carry EntityId -1, so the removal filter below never drops them.
            others.AddRange(curvesToAdd.Select(s => new Tuple<int, ProEntity2D>(s.EntityId, s.Entity)));
            var refp = transformService.MakeCreoPoint(refpoint, section.Location);
            
            foreach (var other in others.Where(e => !entitiesToRemove.Contains(e.Item1)).ToList())
            {
                var entity = other.Item2;
                var points = entity.GetStartEndPoints();
                // Entities without both endpoints, such as points, are skipped, as is the excluded
                // entity.
                if (points.Item1 == null || points.Item2 == null || entity == exceptLine) continue;
                
                // Entity starts at refp: dir2 = start − end also points towards refp, matching the
                // orientation of direction.
                if (points.Item1.Equals(refp, transformService.NormalEpsilon))
                {
                    var dir2 = new { X = points.Item1.X - points.Item2.X, Y = points.Item1.Y - points.Item2.Y };
                    // A near-vertical entity matches when the Y components have the same sign.
                    // Example: direction (0,5) and dir2 (0,3) match, while dir2 (0,-3) does not.
                    if (Math.Abs(dir2.X) <= transformService.NormalEpsilon)
                    {
                        if (Math.Sign(direction.Y) == Math.Sign(dir2.Y))
                            return other;
                    }
                    else if (Math.Abs(dir2.Y) >= transformService.NormalEpsilon)
                    {
                        // General case: a = dx/dy, and a match means direction.Y ≈ direction.X /
                        // a, that is, equal slope. Example: direction (4,2) and dir2 (2,1) give a
                        // = 2 and 4/2 − 2 = 0, so they match. Only the slope is compared here, not
                        // the sign, and the tolerance is absolute, so it does not scale with
                        // vector length.
                        var a = dir2.X / dir2.Y;
                        if (Math.Abs(direction.X / a - direction.Y) < transformService.NormalEpsilon)
                            return other;
                    }
                    else if (Math.Sign(direction.X) == Math.Sign(dir2.X))
                        return other;
                }

                if (points.Item2.Equals(refp, transformService.NormalEpsilon))
                {
                    // Entity ends at refp: here dir2 = end − start, so again it points towards
                    // refp and the same three tests apply.
                    var dir2 = new { X = points.Item2.X - points.Item1.X, Y = points.Item2.Y - points.Item1.Y };
                    if (Math.Abs(dir2.X) <= transformService.NormalEpsilon)
                    {
                        if (Math.Sign(direction.Y) != Math.Sign(dir2.Y))
                            continue;
                        return other;
                    }

                    if (Math.Abs(dir2.Y) >= transformService.NormalEpsilon)
                    {
                        var a = dir2.X / dir2.Y;
                        if (Math.Abs(direction.X / a - direction.Y) < transformService.NormalEpsilon)
                            return other;
                        continue;
                    }

                    if (Math.Sign(direction.X) == Math.Sign(dir2.X))
                        return other;
                }
            }

            // No entity meets refp along the polyline's direction.
            return null;
        }

        /// <summary>
        /// Finds a section entity or queued curve whose two endpoints equal the polyline's two
        /// endpoints within NormalEpsilon, in either order. Only the polyline is used for matching.
        /// </summary>
        private Tuple<int, ProEntity2D> GetSketchLineExact(PolylineShape polyline, BoardPoint refpoint)
        {
            var section = featureContext.Section;
            var start = transformService.MakeCreoPoint(polyline.Points[0], section.Location);
            var end = transformService.MakeCreoPoint(polyline.Points[1], section.Location);

            var others = section.GetEntitiesList()
                .Select(id => new Tuple<int, ProEntity2D>(id, section.GetEntity(id))).ToList();
            others.AddRange(curvesToAdd.Select(s => new Tuple<int, ProEntity2D>(s.EntityId, s.Entity)));
            foreach (var other in others.Where(e => !entitiesToRemove.Contains(e.Item1)))
            {
                var points = other.Item2.GetStartEndPoints();
                if (points.Item1 == null || points.Item2 == null) continue;
                if (points.Item1.Equals(start, transformService.NormalEpsilon) && points.Item2.Equals(end, transformService.NormalEpsilon))
                    return other;
                if (points.Item1.Equals(end, transformService.NormalEpsilon) && points.Item2.Equals(start, transformService.NormalEpsilon))
                    return other;
            }

            return null;
        }
        /// <summary>
        /// Snaps a point in section units onto nearby geometry so that new entities share exact
        /// coordinates with old ones. Fixed points win first. Next comes an existing endpoint
        /// within NormalEpsilon. Otherwise X and Y are snapped separately to the nearest endpoint
        /// coordinate within tolerance.
        /// </summary>
        public Point2D GetExistingPoint(Point2D p)
        {
            if (fixedPoints != null)
            {
                // Fixed points are matched with five times NormalEpsilon, so they attract from
                // further away than sketch endpoints do.
                Point2D fp = fixedPoints.FirstOrDefault(point => point.Equals(p, transformService.NormalEpsilon * 5));
                if (fp != null)
                {
                    return fp;
                }
            }

            double? x = null;
            double? y = null;

            var dX = double.MaxValue;
            var dY = double.MaxValue;

            var section = featureContext.Section;

            // Only entities already in the section are searched; queued curves are not.
            var others = section.GetEntitiesList()
                .Select(id => new Tuple<int, ProEntity2D>(id, section.GetEntity(id))).ToList();

            foreach (var other in others.Where(e => !entitiesToRemove.Contains(e.Item1)).ToList())
            {
                var points = other.Item2.GetStartEndPoints();
                // A whole endpoint within tolerance is returned as it is and ends the search.
                if (points.Item1 != null && points.Item1.Equals(p, transformService.NormalEpsilon))
                    return points.Item1;
                if (points.Item2 != null && points.Item2.Equals(p, transformService.NormalEpsilon))
                    return points.Item2;

                // Per-axis snap. Example: with NormalEpsilon 0.001, p = (10.0004, 5) and an
                // endpoint at (10, 7), X becomes 10 but Y stays 5 because 2 > 0.001, giving (10,
                // 5). On a tie, the first coordinate found is kept.
                if (points.Item1 != null)
                {
                    var d1 = Math.Abs(points.Item1.X - p.X);
                    var d2 = Math.Abs(points.Item1.Y - p.Y);
                    if (d1 <= transformService.NormalEpsilon && d1 < dX)
                    {
                        dX = d1;
                        x = points.Item1.X;
                    }

                    if (d2 <= transformService.NormalEpsilon && d2 < dY)
                    {
                        dY = d2;
                        y = points.Item1.Y;
                    }
                }

                if (points.Item2 != null)
                {
                    var d1 = Math.Abs(points.Item2.X - p.X);
                    var d2 = Math.Abs(points.Item2.Y - p.Y);
                    if (d1 <= transformService.NormalEpsilon && d1 < dX)
                    {
                        dX = d1;
                        x = points.Item2.X;
                    }

                    if (d2 <= transformService.NormalEpsilon && d2 < dY)
                    {
                        dY = d2;
                        y = points.Item2.Y;
                    }
                }
            }

            // Any axis with no coordinate nearby keeps p's own value.
            return new Point2D(x ?? p.X, y ?? p.Y);
        }

        /// <summary>
        /// Queues a new arc or line with snapped endpoints and returns true. Any other shape
        /// returns false and queues nothing. The section itself is changed later, in
        /// AfterApplyChanges.
        /// </summary>
        public bool ApplyAdd(SketchChange sketchChange)
        {
            var changed = sketchChange.NewSegment;
            if (changed is ArcShape arc)
            {
                // Arc endpoints are converted and snapped first, so the geometry below is built on
                // the points the arc will actually have.
                var rs = new Point2D(transformService.AdToCreo(arc.StartPoint.X), transformService.AdToCreo(arc.StartPoint.Y));
                rs = GetExistingPoint(rs);
                var re = new Point2D(transformService.AdToCreo(arc.EndPoint.X), transformService.AdToCreo(arc.EndPoint.Y));
                re = GetExistingPoint(re);
                var sx = rs.X;
                var sy = rs.Y;
                var ex = re.X;
                var ey = re.Y;
                // The large-arc flag comes from the unconverted arc, which still has its own
                // centre.
                var largeArc = ArcUtils.GetIsLargeArc(arc.StartPoint, arc.EndPoint, arc.Center, arc.Clockwise);
                // The centre is recomputed from the snapped endpoints and the converted radius, so
                // the arc passes through the snapped points even if snapping moved them slightly.
                ArcUtils.ComputeArcCenter(sx, sy, ex, ey, transformService.AdToCreo(arc.Radius), largeArc, arc.Clockwise, out double cx, out double cy);
                var center = new Point2D(cx, cy);
                var a1 = MathUtilities.DegreesToRadians(ArcUtils.ComputeAngleByCenterAndPoint(center.X, center.Y, sx, sy));
                var a2 = MathUtilities.DegreesToRadians(ArcUtils.ComputeAngleByCenterAndPoint(center.X, center.Y, ex, ey));
                // For clockwise arcs the start and end angles are swapped, and Backward records
                // this so that AfterApplyChanges dimensions the END point.
                var start = arc.Clockwise ? a2 : a1;
                var end = arc.Clockwise ? a1 : a2;
                var radius = transformService.AdToCreo(arc.Radius);
                CurveSegment curve = new CurveSegment
                {
                    EntityId = -1,
                    Entity = new ProEntityArc2D(center, start,end,radius),
                    Backward = arc.Clockwise
                };

                curvesToAdd.Add(curve);
                return true;
            }
            else if (changed is PolylineShape polyline)
            {
                // Only the first two polyline points are used, so the polyline is treated as one
                // straight segment.
                var points = polyline.Points.Select(p => new Point2D(transformService.AdToCreo(p.X), transformService.AdToCreo(p.Y))).ToArray();
                var p1 = GetExistingPoint(points[0]);
                var p2 = GetExistingPoint(points[1]);
                var curve = new CurveSegment
                {
                    EntityId = -1,
                    Entity = new ProEntityLine2D
                    {
                        Point0 = p1,
                        Point1 = p2
                    },
                    Backward = false
                };
                curvesToAdd.Add(curve);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Modification is not offered; callers must use remove and add instead.
        /// </summary>
        public bool ApplyModify(SketchChange sketchChange)
        {
            return false;
        }

        /// <summary>
        /// Marks for removal the first section entity of the same kind whose endpoints equal the
        /// old segment's endpoints, in either order, within GeometryEpsilon. Returns false when
        /// nothing matches. Queued curves are not searched, so an entity added in the same batch
        /// cannot be removed this way.
        /// </summary>
        public bool ApplyRemove(SketchChange sketchChange)
        {
            var section = featureContext.Section;
            var others = section.GetEntitiesList()
                .Select(id => new Tuple<int, ProEntity2D>(id, section.GetEntity(id))).ToList();
            var original = sketchChange.OldSegment;
            if (original is ArcShape arcOriginal)
            {
                var oStart = new Point2D(transformService.AdToCreo(arcOriginal.StartPoint.X), transformService.AdToCreo(arcOriginal.StartPoint.Y));
                var oEnd = new Point2D(transformService.AdToCreo(arcOriginal.EndPoint.X), transformService.AdToCreo(arcOriginal.EndPoint.Y));

                foreach (var other in others)
                {
                    var entity = other.Item2;
                    if (entity.GetEntityType() != ProEntity2D.EntityType.ARC)
                        continue;
                    var points = entity.GetStartEndPoints();

                    // Arcs are matched by endpoints only, so of two arcs that share both
                    // endpoints, whichever the section lists first is taken.
                    if (points.Item1.Equals(oStart, transformService.GeometryEpsilon)
                        && points.Item2.Equals(oEnd, transformService.GeometryEpsilon))
                    {
                        entitiesToRemove.Add(other.Item1);
                        return true;
                    }
                    else if (points.Item2.Equals(oStart, transformService.GeometryEpsilon)
                        && points.Item1.Equals(oEnd, transformService.GeometryEpsilon))
                    {
                        entitiesToRemove.Add(other.Item1);
                        return true;
                    }
                }
            }

            // An arc that was not found falls through to here. It is not a polyline, so it ends in
            // false.
            if (original is PolylineShape polyOriginal)
            {
                var points = polyOriginal.Points.Select(p => new Point2D(transformService.AdToCreo(p.X), transformService.AdToCreo(p.Y))).ToArray();

                var oStart = points[0];
                var oEnd = points[1];

                foreach (var other in others)
                {
                    var entity = other.Item2;
                    if (entity.GetEntityType() != ProEntity2D.EntityType.LINE)
                        continue;
                    var pts = entity.GetStartEndPoints();

                    if (pts.Item1.Equals(oStart, transformService.GeometryEpsilon)
                        && pts.Item2.Equals(oEnd, transformService.GeometryEpsilon))
                    {
                        entitiesToRemove.Add(other.Item1);
                        return true;
                    }
                    else if (pts.Item2.Equals(oStart, transformService.GeometryEpsilon)
                        && pts.Item1.Equals(oEnd, transformService.GeometryEpsilon))
                    {
                        entitiesToRemove.Add(other.Item1);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Makes the given part the active Creo document before its sketch is edited. Non-part
        /// objects are ignored, and true is still returned.
        /// </summary>
        public bool PrepareToEditSketchPart(object part)
        {
            if (part is ProPart proPart)
            {
                creoHostingService.UpdateActiveDoc(proPart);
            }
            return true;
        }

        /// <summary>
        /// Switches the active document back to the project assembly.
        /// </summary>
        public bool FinishPartEdit(object part)
        {
            creoHostingService.UpdateActiveDoc(creoHostingService.ActiveProjectAssembly);
            return true;
        }

        /// <summary>
        /// Replaces the corner of two lines at filetTransform.Point with a tangent arc. Each line
        /// is shortened by the fillet's cutting length, and the shortened lines plus the arc are
        /// queued. The original entities are then marked for removal or dropped from the queue.
        /// Returns false when either line is not found or either is too short for the cut.
        /// </summary>
        public bool AddFillet(FiletTransform filetTransform, PolylineShape line1, PolylineShape line2)
        {
            // An exact endpoint match is tried first; the direction-based search is only the
            // fallback.
            var line1InSketch = GetSketchLineExact(line1, filetTransform.Point);
            var line2InSketch = GetSketchLineExact(line2, filetTransform.Point);
            if (line1InSketch == null)
            {
                // The entity already found for the other line is excluded, so both lines cannot
                // map to the same entity.
                line1InSketch = GetSketchLine(line1, filetTransform.Point, line2InSketch?.Item2);
            }

            if (line2InSketch == null)
            {
                line2InSketch = GetSketchLine(line2, filetTransform.Point, line1InSketch?.Item2);
            }

            if (line1InSketch != null && line2InSketch != null)
            {
                // Orients both polylines around the fillet point before the cutting length is
                // computed and the lines are cut.
                ShapeUtils.SwapEndsIfPointIsNotStart(line2, filetTransform.Point);
                ShapeUtils.SwapEndsIfPointIsNotStart(line1, filetTransform.Point);

                // The cutting length is truncated to an int before conversion. For example, 12.7
                // is treated as 12 for this check.
                var cuttingLength = ShapeUtils.GetFilletCuttingLength(line1, line2, filetTransform.Radius);
                var feedBackVal = transformService.AdToCreo((int) cuttingLength);
                var point1Oriented = line1InSketch.Item2.GetStartEndDistance();
                var point2Oriented = line2InSketch.Item2.GetStartEndDistance();
                
                // The fillet is rejected if either sketch entity is no longer than the cutting
                // length, within NormalEpsilon, since nothing would remain of that line.
                if (point1Oriented < feedBackVal || Math.Abs(point1Oriented - feedBackVal) < transformService.NormalEpsilon ||
                    point2Oriented < feedBackVal || Math.Abs(point2Oriented - feedBackVal)  < transformService.NormalEpsilon)
                {
                    return false;
                }
                
                var refp = transformService.MakeCreoPoint(filetTransform.Point, featureContext.Section.Location);
                // Each polyline is stretched to the far end of its real sketch entity, so the cut
                // below keeps the entity's full remaining length.
                CutLineBySketchLine(line1, line1InSketch.Item2, refp);
                CutLineBySketchLine(line2, line2InSketch.Item2, refp);
                // Shortens each line by the cutting length; a null result cancels the fillet.
                var line1Added = ShapeUtils.GetCuttedLine(line1, cuttingLength);

                var line2Added = ShapeUtils.GetCuttedLine(line2, cuttingLength);
                if (line1Added == null || line2Added == null)
                {
                    return false;
                }

                // The arc's endpoints are the start points of the shortened lines, snapped to
                // existing geometry.
                var p1 = GetExistingPoint(new Point2D(transformService.AdToCreo(line1Added.GetStartPoint().X),
                    transformService.AdToCreo(line1Added.GetStartPoint().Y)));
                var p2 = GetExistingPoint(new Point2D(transformService.AdToCreo(line2Added.GetStartPoint().X),
                    transformService.AdToCreo(line2Added.GetStartPoint().Y)));
                var sx = p1.X;
                var sy = p1.Y;
                var ex = p2.X;
                var ey = p2.Y;
                // The centre comes from the two tangent points and the corner, and the radius is
                // taken from the transform rather than from this centre.
                var center = GeometricShapeUtils.GetTangentArcCenter(new Point(p1.X, p1.Y), new Point(p2.X, p2.Y), new Point(refp.X, refp.Y));
                var center2d = new Point2D(center.X, center.Y);
                var a1 = MathUtilities.DegreesToRadians(ArcUtils.ComputeAngleByCenterAndPoint(center.X, center.Y, sx, sy));
                var a2 = MathUtilities.DegreesToRadians(ArcUtils.ComputeAngleByCenterAndPoint(center.X, center.Y, ex, ey));
                var radius = transformService.AdToCreo(filetTransform.Radius);
                // If the orientation cannot be decided, the arc is treated as counter-clockwise.
                var clockwise = Point2D.IsClockWise(p1, p2, center2d) ?? false;
                var arc = new CurveSegment
                {
                    EntityId = -1,
                    Entity = new ProEntityArc2D(center2d, clockwise ? a1 : a2, clockwise? a2 :a1, radius),
                    Backward = clockwise
                };

                // The line endpoints are converted without snapping. AfterApplyChanges joins them
                // to the arc wherever the points coincide within GeometryEpsilon.
                var otherLine = new CurveSegment
                {
                    EntityId = -1,
                    Entity = new ProEntityLine2D(transformService.AdToCreo(line1Added.GetStartPoint().X),
                        transformService.AdToCreo(line1Added.GetStartPoint().Y),
                        transformService.AdToCreo(line1Added.GetEndPoint().X),
                        transformService.AdToCreo(line1Added.GetEndPoint().Y))
                };

                var newLine = new CurveSegment
                {
                    EntityId = -1,
                    Entity = new ProEntityLine2D(transformService.AdToCreo(line2Added.GetStartPoint().X),
                        transformService.AdToCreo(line2Added.GetStartPoint().Y),
                        transformService.AdToCreo(line2Added.GetEndPoint().X),
                        transformService.AdToCreo(line2Added.GetEndPoint().Y))
                };
                // Queue order: first line, arc, second line.
                curvesToAdd.Add(otherLine);
                curvesToAdd.Add(arc);
                curvesToAdd.Add(newLine);
                if (otherLine != null && arc != null && newLine != null)
                {
                    // If the original line is itself a queued curve, with the same start and end
                    // in the same order, it is dropped from the queue. Otherwise its section id is
                    // marked for removal.
                    var segment1 = curvesToAdd.FirstOrDefault(c =>
                        c.Entity.GetStartPoint().Equals(line1InSketch.Item2.GetStartPoint(),
                            transformService.NormalEpsilon)
                        && c.Entity.GetEndPoint().Equals(line1InSketch.Item2.GetEndPoint(),
                            transformService.NormalEpsilon));
                    
                    if (segment1 != null)
                        curvesToAdd.Remove(segment1);
                    else
                        entitiesToRemove.Add(line1InSketch.Item1);
                    segment1 = curvesToAdd.FirstOrDefault(c =>
                        c.Entity.GetStartPoint().Equals(line2InSketch.Item2.GetStartPoint(),
                            transformService.NormalEpsilon)
                        && c.Entity.GetEndPoint().Equals(line2InSketch.Item2.GetEndPoint(),
                            transformService.NormalEpsilon));
                    if (segment1 != null)
                        curvesToAdd.Remove(segment1);
                    else
                        entitiesToRemove.Add(line2InSketch.Item1);

                    return true;
                }
                return true;
            }
            // At least one of the two lines could not be located in the sketch.
            return false;
        }
        /// <summary>
        /// Same flow as AddFillet, but the corner is replaced by a straight chamfer line. Both
        /// lines are shortened by chamferTransform.Distance, with no int truncation, and their new
        /// first points are joined.
        /// </summary>
        public bool AddChamfer(ChamferTransform chamferTransform, PolylineShape line1, PolylineShape line2)
        {
            var line1InSketch = GetSketchLineExact(line1  , chamferTransform.Point);
            var line2InSketch = GetSketchLineExact(line2, chamferTransform.Point);
            if (line1InSketch == null)
            {
                line1InSketch = GetSketchLine(line1, chamferTransform.Point, line2InSketch?.Item2);
            }

            if (line2InSketch == null)
            {
                line2InSketch = GetSketchLine(line2, chamferTransform.Point, line1InSketch?.Item2);
            }

            if (line1InSketch != null && line2InSketch != null)
            {
                ShapeUtils.SwapEndsIfPointIsNotStart(line2, chamferTransform.Point);
                ShapeUtils.SwapEndsIfPointIsNotStart(line1, chamferTransform.Point);
                var feedBackVal = transformService.AdToCreo(chamferTransform.Distance);
                var refp = transformService.MakeCreoPoint(chamferTransform.Point, featureContext.Section.Location);
                CutLineBySketchLine(line1, line1InSketch.Item2, refp);
                CutLineBySketchLine(line2, line2InSketch.Item2, refp);

                // The lengths come from the sketch entities, so cutting the polylines first does
                // not affect this check.
                var point1Oriented = line1InSketch.Item2.GetStartEndDistance();
                var point2Oriented = line2InSketch.Item2.GetStartEndDistance();

                if (point1Oriented < feedBackVal || Math.Abs(point1Oriented - feedBackVal) < transformService.NormalEpsilon ||
                    point2Oriented < feedBackVal || Math.Abs(point2Oriented - feedBackVal)  < transformService.NormalEpsilon)
                {
                    return false;
                }
                
                var line1Added = ShapeUtils.GetCuttedLine(line1,  chamferTransform.Distance);

                var line2Added = ShapeUtils.GetCuttedLine(line2,  chamferTransform.Distance);
                if (line1Added == null || line2Added == null)
                {
                    return false;
                }

                curvesToAdd.Add(new CurveSegment()
                {
                    EntityId = -1,
                    Entity = new ProEntityLine2D(transformService.AdToCreo(line1Added.Points[0].X),
                        transformService.AdToCreo(line1Added.Points[0].Y),
                        transformService.AdToCreo(line1Added.Points[1].X),
                        transformService.AdToCreo(line1Added.Points[1].Y)),
                    Backward = false
                });

                curvesToAdd.Add(new CurveSegment()
                {
                    EntityId = -1,
                    Entity = new ProEntityLine2D(transformService.AdToCreo(line2Added.Points[0].X),
                        transformService.AdToCreo(line2Added.Points[0].Y),
                        transformService.AdToCreo(line2Added.Points[1].X),
                        transformService.AdToCreo(line2Added.Points[1].Y)),
                    Backward = false
                });
                
                // The chamfer line joins the first point of each shortened line. These points are
                // converted directly and are not snapped.
                curvesToAdd.Add(new CurveSegment()
                {
                    EntityId = -1,
                    Entity = new ProEntityLine2D(transformService.AdToCreo(line1Added.Points[0].X),
                        transformService.AdToCreo(line1Added.Points[0].Y),
                        transformService.AdToCreo(line2Added.Points[0].X),
                        transformService.AdToCreo(line2Added.Points[0].Y)),
                    Backward = false
                });

                if (curvesToAdd.Count > 0)
                {
                    // The original entities are replaced in the same way as in AddFillet.
                    var segment1 = curvesToAdd.FirstOrDefault(c =>
                        c.Entity.GetStartPoint().Equals(line1InSketch.Item2.GetStartPoint(),
                            transformService.NormalEpsilon)
                        && c.Entity.GetEndPoint().Equals(line1InSketch.Item2.GetEndPoint(),
                            transformService.NormalEpsilon));
                    
                    if (segment1 != null)
                        curvesToAdd.Remove(segment1);
                    else
                        entitiesToRemove.Add(line1InSketch.Item1);
                    segment1 = curvesToAdd.FirstOrDefault(c =>
                        c.Entity.GetStartPoint().Equals(line2InSketch.Item2.GetStartPoint(),
                            transformService.NormalEpsilon)
                        && c.Entity.GetEndPoint().Equals(line2InSketch.Item2.GetEndPoint(),
                            transformService.NormalEpsilon));
                    if (segment1 != null)
                        curvesToAdd.Remove(segment1);
                    else
                        entitiesToRemove.Add(line2InSketch.Item1);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes an extrude feature together with its sketcher feature. Any failure, including an
        /// argument that is not a ProFeature, is logged and gives false.
        /// </summary>
        public bool DeleteFeature(object feature)
        {
            try
            {
                var thisfeature = (ProFeature) feature;
                // The sketch is looked up first, while the extrude still exists. The sketch is
                // removed only when one was found.
                ProFeature sketch = ExtrudeFactory.GetSketcherFeature(thisfeature);
                thisfeature.Remove();
                sketch?.Remove();
                return true;
            }
            catch (Exception e)
            {
                errorHandlingService.Logger.Error("Failed to remove the feature due to " + e.Message);
            }

            return false;
        }
    }
}
