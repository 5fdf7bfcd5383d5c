/*
 * Applies segment-level edits from the board model to an Inventor planar sketch, then rebuilds the
 * extrude profile from the result. A caller first hands the sketch to BeforeApplyChanges, which
 * stores it in a field. The add, modify, remove, fillet and chamfer methods all read that field.
 * AfterApplyChanges then gathers the sketch lines and arcs that match the new segments and gives
 * the extrude feature a profile built from them. Board points are mapped into sketch space through
 * TransformService, sketch entities are found by comparing endpoint coordinates within Inventor's
 * linear tolerance, and new endpoints reuse or snap to existing sketch points so added geometry
 * connects to what is already drawn.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Design.Sketches;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;


namespace Melnotro.Designer.Mcad.InventorAddIn.Design
{
    public class SketchChangesApplicator : ISketchChangesApplicator
    {
        /// <summary>
        /// Sketch being edited, set only by BeforeApplyChanges; every lookup and edit method
        /// dereferences it, so BeforeApplyChanges must run first, and a non-PlanarSketch argument
        /// leaves it null because of the "as" cast.
        /// </summary>
        private PlanarSketch sketch;
        private MelnotroInventorShapeConverter shapeConverter;
        private TransformService transformService;
        /// <summary>
        /// Extrusion whose definition receives the rebuilt profile in AfterApplyChanges; it is
        /// never replaced after construction.
        /// </summary>
        private ExtrudeFeature extrudeFeature;
        private IErrorHandlingService errorHandlingService;
        private Inventor.Application inventorApplication;

        /// <summary>
        /// Largest per-axis distance, in sketch units, at which GetAlignedSketchPoint snaps a
        /// coordinate onto an existing sketch point's coordinate.
        /// </summary>
        private const double MetricToInchCenversionBias = 0.000005;

        /// <summary>
        /// Capability flags: modifying polylines and arcs is reported as unsupported, while adding
        /// fillets and chamfers is reported as supported.
        /// </summary>
        public bool SupportsModifyPolylines
        {
            get { return false; }
        }

        public bool SupportsModifyArcs
        {
            get { return false; }
        }

        public bool SupportsAddFilet
        {
            get { return true; }
        }

        public bool SupportsAddChamfer
        {
            get { return true; }
        }

        /// <summary>
        /// Only stores the collaborators; no sketch is bound until BeforeApplyChanges is called.
        /// </summary>
        public SketchChangesApplicator(MelnotroInventorShapeConverter shapeConverter, TransformService transformService, ExtrudeFeature extrudeFeature, Inventor.Application inventorApplication, IErrorHandlingService errorHandlingService)
        {
            this.shapeConverter = shapeConverter;
            this.transformService = transformService;
            this.extrudeFeature = extrudeFeature;
            this.inventorApplication = inventorApplication;
            this.errorHandlingService = errorHandlingService;
        }

        /// <summary>
        /// Binds the sketch for the following change calls and returns true regardless of the
        /// input.
        /// </summary>
        public bool BeforeApplyChanges(object mcadSketch, List<SketchChange> sketchChanges)
        {
            sketch = mcadSketch as PlanarSketch;
            return true;
        }

        /// <summary>
        /// Finishes a batch: finds the sketch lines and arcs whose endpoints match the newly
        /// produced segments and makes them the extrude profile; returns false only when the
        /// profile step throws.
        /// </summary>
        public bool AfterApplyChanges(object mcadSketch, List<GeometricShape> allnewSegments, bool changesApplicationWasFailed)
        {
            try
            {
                // When applying the changes failed, the profile is left as it was and true is
                // still returned.
                if (!changesApplicationWasFailed)
                {
                    // No new segments means nothing to select, so the current profile is kept.
                    if (!allnewSegments.Any())
                    {
                        return true;
                    }

                    // The same sketch-to-model matrix is used for every conversion so new segments
                    // line up with how ApplyAdd placed them.
                    var transMatrix = sketch.SketchToModelTransform;
                    // Each polyline contributes only its first two points, matching how ApplyAdd
                    // draws a polyline as one line.
                    var lines = allnewSegments.Where(s => s.ShapeType == GeometricShapeType.Polyline).OfType<PolylineShape>()
                        .Select(s => new Tuple<Point2d, Point2d>(
                                    transformService.ConvertBoardPointToPoint2d(s.Points[0], transMatrix),
                                    transformService.ConvertBoardPointToPoint2d(s.Points[1], transMatrix)))
                        .ToList();

                    // Transient collection of the matching sketch entities, used below as the
                    // curve set for the solid profile.
                    ObjectCollection objectCollection = inventorApplication.TransientObjects.CreateObjectCollection();
					
                    foreach (SketchLine sketchLine in sketch.SketchLines)
                    {
                        // A line without both endpoint points cannot be compared by position, so
                        // it is never selected.
                        if (sketchLine.StartSketchPoint == null || sketchLine.EndSketchPoint == null)
                        {
                            continue;
                        }

                        // A line matches a new segment in either endpoint order, because Inventor
                        // may store the line reversed relative to the board segment.
                        if (lines.Any(l =>
                                    sketchLine.StartSketchPoint.Geometry.IsEqualTo(l.Item1, Precision.InventorLinearTolerance) &&
                                    sketchLine.EndSketchPoint.Geometry.IsEqualTo(l.Item2, Precision.InventorLinearTolerance)))
                        {
                            objectCollection.Add(sketchLine);
                        }
                        else if (lines.Any(l =>
                                    sketchLine.StartSketchPoint.Geometry.IsEqualTo(l.Item2, Precision.InventorLinearTolerance) &&
                                    sketchLine.EndSketchPoint.Geometry.IsEqualTo(l.Item1, Precision.InventorLinearTolerance)))
                        {
                            objectCollection.Add(sketchLine);
                        }
                    }

                    // Arcs are matched by start and end points only, in either order; the center
                    // is not compared here.
                    var arcs = allnewSegments.Where(s => s.ShapeType == GeometricShapeType.Arc).OfType<ArcShape>()
                    .Select(s => new Tuple<Point2d, Point2d>(
                                    transformService.ConvertBoardPointToPoint2d(s.StartPoint, transMatrix),
                                    transformService.ConvertBoardPointToPoint2d(s.EndPoint, transMatrix)))
                    .ToList();

                    foreach (SketchArc sketchArc in sketch.SketchArcs)
                    {
                        if (sketchArc.StartSketchPoint == null || sketchArc.EndSketchPoint == null || sketchArc.CenterSketchPoint == null)
                        {
                            continue;
                        }

                        if (arcs.Any(l =>
                                    sketchArc.StartSketchPoint.Geometry.IsEqualTo(l.Item1, Precision.InventorLinearTolerance) &&
                                    sketchArc.EndSketchPoint.Geometry.IsEqualTo(l.Item2, Precision.InventorLinearTolerance)))
                        {
                            objectCollection.Add(sketchArc);
                        }
                        else if (arcs.Any(l =>
                                    sketchArc.StartSketchPoint.Geometry.IsEqualTo(l.Item2, Precision.InventorLinearTolerance) &&
                                    sketchArc.EndSketchPoint.Geometry.IsEqualTo(l.Item1, Precision.InventorLinearTolerance)))
                        {
                            objectCollection.Add(sketchArc);
                        }
                    }


                    // With several profiles the matched curves define a new solid profile;
                    // otherwise the single existing profile is taken, using Inventor's 1-based
                    // collection index.
                    var profile = sketch.Profiles.Count > 1 ? sketch.Profiles.AddForSolid(false, objectCollection) : sketch.Profiles[1];
                    extrudeFeature.Definition.Profile = profile;
                }
            }
            catch (Exception e)
            {
                // Any exception from conversion, matching or profile creation is logged as a
                // warning and reported to the caller as false.
                errorHandlingService.Logger.Warn("Profile cannot be created due to " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Draws one new board segment into the sketch, reusing existing sketch points at its ends;
        /// returns true for arcs and polylines and false for any other shape type.
        /// </summary>
        public bool ApplyAdd(SketchChange sketchChange)
        {
            Matrix transMatrix = sketch.SketchToModelTransform;
            if (sketchChange.NewSegment.ShapeType == GeometricShapeType.Arc)
            {

                var arc = sketchChange.NewSegment as ArcShape;

                var startInvPoint = transformService.ConvertBoardPointToPoint2d(arc.StartPoint, transMatrix);
                // An existing point within tolerance is reused so the arc is joined to it;
                // otherwise a new free point is added.
                var startPoint = GetSketchPoint(startInvPoint) ?? sketch.SketchPoints.Add(startInvPoint, false);

                var centralInvPoint = transformService.ConvertBoardPointToPoint2d(arc.Center, transMatrix);

                double x;
                double y;
                // The mid point feeds the three-point construction below.
                ArcUtils.GetArcMidPoint(arc, out x, out y);

                // Coordinates are truncated toward zero to fit BoardPoint, e.g. a mid point of
                // (10.7, -3.2) becomes (10, -3) before conversion.
                var midPoint = new BoardPoint((int)x, (int)y);
                var midInvPoint = transformService.ConvertBoardPointToPoint2d(midPoint, transMatrix);

                var endInvPoint = transformService.ConvertBoardPointToPoint2d(arc.EndPoint, transMatrix);
                var endPoint = GetSketchPoint(endInvPoint) ?? sketch.SketchPoints.Add(endInvPoint, false);

                // Arcs whose WalkAngle magnitude exceeds 15 are built through start, mid and end;
                // smaller ones use the center and the clockwise flag.
                if (Math.Abs(arc.WalkAngle) > 15)
                {
                    sketch.SketchArcs.AddByThreePoints(startPoint, midInvPoint, endPoint);
                }
                else
                {
                    // The flag is the negation of Clockwise, so a board arc with Clockwise false
                    // is drawn with the flag set to true.
                    sketch.SketchArcs.AddByCenterStartEndPoint(centralInvPoint, startPoint, endPoint, !arc.Clockwise);
                }
                return true;
            }
            if (sketchChange.NewSegment.ShapeType == GeometricShapeType.Polyline)
            {
                var line = sketchChange.NewSegment as PolylineShape;

                // Only the first two points are used; a polyline is drawn as one straight line
                // here.
                var startInvPoint = transformService.ConvertBoardPointToPoint2d(line.Points[0], transMatrix);
                var endInvPoint = transformService.ConvertBoardPointToPoint2d(line.Points[1], transMatrix);

                SketchPoint existingStartPoint = GetSketchPoint(startInvPoint);
                SketchPoint existingEndPoint = GetSketchPoint(endInvPoint);

                // Only the start is attached to an existing point, so the free end is snapped to
                // nearby coordinates, and an axis that exactly matches the start is then copied
                // from the existing point so the line stays exactly horizontal or vertical against
                // it.
                if (existingStartPoint != null && existingEndPoint == null)
                {
                    endInvPoint = GetAlignedSketchPoint(endInvPoint);
                    // This is an exact floating-point comparison, so it only fires when snapping
                    // or conversion produced identical values.
                    if (startInvPoint.X == endInvPoint.X)
                    {
                        endInvPoint.X = existingStartPoint.Geometry.X;
                    }

                    if (startInvPoint.Y == endInvPoint.Y)
                    {
                        endInvPoint.Y = existingStartPoint.Geometry.Y;
                    }
                }
                // Mirror case: only the end is attached, so the start is snapped and aligned to
                // the existing end point.
                if (existingStartPoint == null && existingEndPoint != null)
                {
                    startInvPoint = GetAlignedSketchPoint(startInvPoint);
                    if (startInvPoint.X == endInvPoint.X)
                    {
                        startInvPoint.X = existingEndPoint.Geometry.X;
                    }

                    if (startInvPoint.Y == endInvPoint.Y)
                    {
                        startInvPoint.Y = existingEndPoint.Geometry.Y;
                    }
                }
                // With neither end attached, both ends are snapped independently to nearby
                // existing coordinates.
                if (existingStartPoint == null && existingEndPoint == null)
                {
                    startInvPoint = GetAlignedSketchPoint(startInvPoint);
                    endInvPoint = GetAlignedSketchPoint(endInvPoint);
                }

                // Existing SketchPoint objects are passed where found so the line connects to
                // them; otherwise the adjusted coordinates create fresh points.
                if (existingStartPoint != null)
                {
                    if (existingEndPoint != null)
                    {
                        sketch.SketchLines.AddByTwoPoints(existingStartPoint, existingEndPoint);
                    }
                    else
                    {
                        sketch.SketchLines.AddByTwoPoints(existingStartPoint, endInvPoint);
                    }
                }
                else if (existingEndPoint != null)
                {
                    sketch.SketchLines.AddByTwoPoints(startInvPoint, existingEndPoint);
                }
                else
                {
                    sketch.SketchLines.AddByTwoPoints(startInvPoint, endInvPoint);
                }

                return true;

            }
            // Circles and any other shape types are not added by this method.
            return false;
        }


        /// <summary>
        /// Linear scan of all sketch points that returns the first one within Inventor's linear
        /// tolerance of the given position, or null when none is close.
        /// </summary>
        private SketchPoint GetSketchPoint(Point2d point)
        {
            foreach (SketchPoint sketchPoint in sketch.SketchPoints)
            {
                if (sketchPoint.Geometry.IsEqualTo(point, Precision.InventorLinearTolerance))
                {
                    return sketchPoint;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds a non-reference sketch line that touches the corner refpoint and runs in the same
        /// direction as the board polyline, skipping exceptLine so two lookups at one corner do not
        /// return the same line.
        /// </summary>
        private SketchLine GetSketchLine(PolylineShape polyline, BoardPoint refpoint, SketchLine exceptLine = null)
        {
            var lineStart = transformService.ConvertBoardPointToPoint2d(polyline.Points[0]);
            var lineEnd = transformService.ConvertBoardPointToPoint2d(polyline.Points[1]);
            // The polyline vector is start minus end, which points toward the corner when the
            // corner is the start point.
            double lineX = lineStart.X - lineEnd.X;
            double lineY = lineStart.Y - lineEnd.Y;
            // When the corner is near the second board point, the vector is negated so it still
            // points toward the corner.
            if (polyline.Points[1].IsCloseTo(refpoint, 20))
            {
                lineX = -lineX;
                lineY = -lineY;
            }
            Point2d point = transformService.ConvertBoardPointToPoint2d(refpoint);

            // Each candidate's vector is also taken toward the corner, so equal directions mean
            // both lines leave the corner the same way.
            foreach (SketchLine line in sketch.SketchLines)
            {
                if (line.StartSketchPoint == null || line.EndSketchPoint == null)
                {
                    continue;
                }
                if (line.Reference)
                {
                    continue;
                }
                if (line == exceptLine)
                {
                    continue;
                }
                // Corner at the candidate's start: its vector start minus end points toward the
                // corner like the polyline's.
                if (line.StartSketchPoint.Geometry.IsEqualTo(point, Precision.InventorLinearTolerance))
                {
                    double x = line.StartSketchPoint.Geometry.X - line.EndSketchPoint.Geometry.X;
                    double y = line.StartSketchPoint.Geometry.Y - line.EndSketchPoint.Geometry.Y;
                    // Near-vertical candidate: only the Y direction can be compared, so matching
                    // signs are enough.
                    if (Math.Abs(x) <= Precision.InventorLinearTolerance)
                    {
                        if (Math.Sign(lineY) == Math.Sign(y))
                        {
                            return line;
                        }
                    }
                    else if (Math.Abs(y) >= Precision.InventorLinearTolerance)
                    {
                        // Slopes are compared through lineX*y/x against lineY; for example a
                        // candidate vector (2, 4) gives dx 0.5, and a polyline vector (1, 2) gives
                        // 1/0.5 - 2 = 0, which matches.
                        double dx = x / y;
                        if (Math.Abs((lineX / dx) - lineY) < Precision.InventorLinearTolerance)
                        {
                            return line;
                        }
                    }
                    else if (Math.Sign(lineX) == Math.Sign(x))
                    {
                        // Near-horizontal candidate: matching X signs decide.
                        return line;
                    }
                }
                // Corner at the candidate's end: the vector is reversed to end minus start so it
                // again points toward the corner, and the same three direction tests apply.
                if (line.EndSketchPoint.Geometry.IsEqualTo(point, Precision.InventorLinearTolerance))
                {
                    double x = line.EndSketchPoint.Geometry.X - line.StartSketchPoint.Geometry.X;
                    double y = line.EndSketchPoint.Geometry.Y - line.StartSketchPoint.Geometry.Y;
                    if (Math.Abs(x) <= Precision.InventorLinearTolerance)
                    {
                        if (Math.Sign(lineY) != Math.Sign(y))
                        {
                            continue;
                        }

                        return line;
                    }
                    else if (Math.Abs(y) >= Precision.InventorLinearTolerance)
                    {
                        double dx = x / y;
                        if (!(Math.Abs((lineX / dx) - lineY) < Precision.InventorLinearTolerance))
                        {
                            continue;
                        }

                        return line;
                    }
                    else if (Math.Sign(lineX) == Math.Sign(x))
                    {
                        return line;
                    }
                }
            }
            return null;
        }
		
		/// <summary>
		/// Returns the first non-reference sketch line whose endpoints equal the polyline's first
		/// two points within tolerance, in either order, or null.
		/// </summary>
		private SketchLine GetSketchLineExact(PolylineShape polyline, BoardPoint refpoint)
        {
            var lineStart = transformService.ConvertBoardPointToPoint2d(polyline.Points[0]);
            var lineEnd = transformService.ConvertBoardPointToPoint2d(polyline.Points[1]);

            foreach (SketchLine line in sketch.SketchLines)
            {
                if (line.StartSketchPoint == null || line.EndSketchPoint == null)
                {
                    continue;
                }
                if (line.Reference)
                {
                    continue;
                }
                if (line.StartSketchPoint.Geometry.IsEqualTo(lineStart, Precision.InventorLinearTolerance) &&
                    line.EndSketchPoint.Geometry.IsEqualTo(lineEnd, Precision.InventorLinearTolerance))
                {
                    return line;
                }
                else if (line.StartSketchPoint.Geometry.IsEqualTo(lineEnd, Precision.InventorLinearTolerance) &&
                    line.EndSketchPoint.Geometry.IsEqualTo(lineStart, Precision.InventorLinearTolerance))
                {
                    return line;
                }
            }
            return null;
        }

        /// <summary>
        /// Snaps X and Y independently to the nearest existing sketch point coordinate within
        /// MetricToInchCenversionBias, leaving an axis unchanged when no point is that close.
        /// </summary>
        private Point2d GetAlignedSketchPoint(Point2d point)
        {

            double? x = null;
            double? y = null;
            double minDistanceX = double.MaxValue;
            double minDistanceY = double.MaxValue;
            foreach (SketchPoint sketchPoint in sketch.SketchPoints)
            {
                // For example, (1.000003, 2.5) against a sketch point at (1.0, 7.0) gives X
                // distance 0.000003, which snaps X to 1.0, while Y stays 2.5, so the result is
                // (1.0, 2.5).
                double distancex = Math.Abs(sketchPoint.Geometry.X - point.X);
                if (distancex <= MetricToInchCenversionBias && distancex < minDistanceX)
                {
                    minDistanceX = distancex;
                    x = sketchPoint.Geometry.X;
                }

                double distancey = Math.Abs(sketchPoint.Geometry.Y - point.Y);
                if (distancey <= MetricToInchCenversionBias && distancey < minDistanceY)
                {
                    minDistanceY = distancey;
                    y = sketchPoint.Geometry.Y;
                }
            }
            // A new transient point is always returned; the argument object is not modified.
            return inventorApplication.TransientGeometry.CreatePoint2d(x != null ? x.Value : point.X, y != null ? y.Value : point.Y);
        }

        /// <summary>
        /// Moves the endpoints of the sketch entity that matches the old segment onto the new
        /// segment's positions, merging them with points already there; returns true after the
        /// first match and false when nothing matches.
        /// </summary>
        public bool ApplyModify(SketchChange sketchChange)
        {
            Matrix transMatrix = sketch.SketchToModelTransform;

            // An arc must match the old segment's start and end in either order and also its
            // center.
            if (sketchChange.OldSegment.ShapeType == GeometricShapeType.Arc)
            {
                var oldArc = sketchChange.OldSegment as ArcShape;

                var startInvPoint = transformService.ConvertBoardPointToPoint2d(oldArc.StartPoint, transMatrix);
                var endInvPoint = transformService.ConvertBoardPointToPoint2d(oldArc.EndPoint, transMatrix);
                var cInvPoint = transformService.ConvertBoardPointToPoint2d(oldArc.Center, transMatrix);

                foreach (SketchArc sketchArc in sketch.SketchArcs)
                {
                    if (sketchArc.StartSketchPoint == null || sketchArc.EndSketchPoint == null || sketchArc.CenterSketchPoint == null)
                    {
                        continue;
                    }

                    // Which orientation matched decides how the new arc's ends are assigned below.
                    bool forwardArc = sketchArc.StartSketchPoint.Geometry.IsEqualTo(startInvPoint, Precision.InventorLinearTolerance) &&
                         sketchArc.EndSketchPoint.Geometry.IsEqualTo(endInvPoint, Precision.InventorLinearTolerance);

                    bool backArc = sketchArc.StartSketchPoint.Geometry.IsEqualTo(endInvPoint, Precision.InventorLinearTolerance) &&
                        sketchArc.EndSketchPoint.Geometry.IsEqualTo(startInvPoint, Precision.InventorLinearTolerance);

                    if ((forwardArc || backArc) &&
                         sketchArc.CenterSketchPoint.Geometry.IsEqualTo(cInvPoint, Precision.InventorLinearTolerance))
                    {
                        // For a reversed sketch arc, the new end point goes to the sketch start
                        // and the new start to the sketch end, keeping the arc's own orientation.
                        var newArc = sketchChange.NewSegment as ArcShape;
                        startInvPoint = transformService.ConvertBoardPointToPoint2d(forwardArc ? newArc.StartPoint : newArc.EndPoint, transMatrix);
                        endInvPoint = transformService.ConvertBoardPointToPoint2d(forwardArc ? newArc.EndPoint : newArc.StartPoint, transMatrix);
                        cInvPoint = transformService.ConvertBoardPointToPoint2d(newArc.Center, transMatrix);

                        // Zero tolerance means any difference at all triggers a move.
                        if (!sketchArc.StartSketchPoint.Geometry.IsEqualTo(startInvPoint, 0))
                        {
                            // The target is looked up before the move so the search cannot return
                            // the very point being moved once it sits at the target.
                            SketchPoint sketchPoint = GetSketchPoint(startInvPoint);
                            sketchArc.StartSketchPoint.MoveTo(startInvPoint);
                            if (sketchPoint != null)
                            {
                                try
                                {
                                    // Merging fuses the moved point with the existing one so
                                    // connected geometry stays joined; a rejected merge is only
                                    // logged and the move is kept.
                                    sketchArc.StartSketchPoint.Merge(sketchPoint);
                                }
                                catch (Exception e)
                                {
                                    errorHandlingService.Logger.Warn("Cannot merge point due to " + e.Message);
                                }
                            }
                        }
                        if (!sketchArc.EndSketchPoint.Geometry.IsEqualTo(endInvPoint, 0))
                        {
                            SketchPoint sketchPoint = GetSketchPoint(endInvPoint);
                            sketchArc.EndSketchPoint.MoveTo(endInvPoint);
                            if (sketchPoint != null)
                            {
                                try
                                {
                                    sketchArc.EndSketchPoint.Merge(sketchPoint);
                                }
                                catch (Exception e)
                                {
                                    errorHandlingService.Logger.Warn("Cannot merge point due to " + e.Message);
                                }
                            }
                        }
                        // The center is moved onto an existing point's exact geometry when one is
                        // close, but is never merged; a failed move is only logged.
                        if (!sketchArc.CenterSketchPoint.Geometry.IsEqualTo(cInvPoint, 0))
                        {
                            SketchPoint sketchPoint = GetSketchPoint(cInvPoint);
                            try
                            {
                                sketchArc.CenterSketchPoint.MoveTo(sketchPoint?.Geometry ?? cInvPoint);
                            }
                            catch (Exception e)
                            {
                                errorHandlingService.Logger.Warn("Cannot merge point due to " + e.Message);
                            }
                        }
                        return true;
                    }
                }

            }

            // A line must match the old segment's first and second points in that order, unlike
            // removal, which also accepts the reverse.
            if (sketchChange.OldSegment.ShapeType == GeometricShapeType.Polyline)
            {
                var oldLine = sketchChange.OldSegment as PolylineShape;

                var startInvPoint = transformService.ConvertBoardPointToPoint2d(oldLine.Points[0], transMatrix);
                var endInvPoint = transformService.ConvertBoardPointToPoint2d(oldLine.Points[1], transMatrix);

                foreach (SketchLine sketchLine in sketch.SketchLines)
                {
                    if (sketchLine.StartSketchPoint == null || sketchLine.EndSketchPoint == null)
                    {
                        continue;
                    }

                    // The same look up, move and merge sequence is used for both endpoints of the
                    // line.
                    if (sketchLine.StartSketchPoint.Geometry.IsEqualTo(startInvPoint, Precision.InventorLinearTolerance) &&
                        sketchLine.EndSketchPoint.Geometry.IsEqualTo(endInvPoint, Precision.InventorLinearTolerance))
                    {
                        var newLine = sketchChange.NewSegment as PolylineShape;
                        startInvPoint = transformService.ConvertBoardPointToPoint2d(newLine.Points[0], transMatrix);
                        endInvPoint = transformService.ConvertBoardPointToPoint2d(newLine.Points[1], transMatrix);

                        if (!sketchLine.StartSketchPoint.Geometry.IsEqualTo(startInvPoint, 0))
                        {
                            SketchPoint sketchPoint = GetSketchPoint(startInvPoint);
                            sketchLine.StartSketchPoint.MoveTo(startInvPoint);
                            if (sketchPoint != null)
                            {
                                try
                                {
                                    sketchLine.StartSketchPoint.Merge(sketchPoint);
                                }
                                catch (Exception e)
                                {
                                    errorHandlingService.Logger.Warn("Cannot merge point due to " + e.Message);
                                }
                            }
                        }
                        if (!sketchLine.EndSketchPoint.Geometry.IsEqualTo(endInvPoint, 0))
                        {
                            SketchPoint sketchPoint = GetSketchPoint(endInvPoint);
                            sketchLine.EndSketchPoint.MoveTo(endInvPoint);
                            if (sketchPoint != null)
                            {
                                try
                                {
                                    sketchLine.EndSketchPoint.Merge(sketchPoint);
                                }
                                catch (Exception e)
                                {
                                    errorHandlingService.Logger.Warn("Cannot merge point due to " + e.Message);
                                }
                            }
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes the first sketch arc, line or circle that matches the old segment; returns true
        /// when a match is found even if it is a reference entity left in place, and false when
        /// nothing matches.
        /// </summary>
        public bool ApplyRemove(SketchChange sketchChange)
        {
            if (sketchChange.OldSegment.ShapeType == GeometricShapeType.Arc)
            {
                var oldArc = sketchChange.OldSegment as ArcShape;

                var startInvPoint = transformService.ConvertBoardPointToPoint2d(oldArc.StartPoint);
                var endInvPoint = transformService.ConvertBoardPointToPoint2d(oldArc.EndPoint);
                var cInvPoint = transformService.ConvertBoardPointToPoint2d(oldArc.Center);

                foreach (SketchArc sketchArc in sketch.SketchArcs)
                {
                    if (sketchArc.StartSketchPoint == null || sketchArc.EndSketchPoint == null || sketchArc.CenterSketchPoint == null)
                    {
                        continue;
                    }

                    bool forwardArc = sketchArc.StartSketchPoint.Geometry.IsEqualTo(startInvPoint, Precision.InventorLinearTolerance) &&
                        sketchArc.EndSketchPoint.Geometry.IsEqualTo(endInvPoint, Precision.InventorLinearTolerance);

                    bool backArc = sketchArc.StartSketchPoint.Geometry.IsEqualTo(endInvPoint, Precision.InventorLinearTolerance) &&
                        sketchArc.EndSketchPoint.Geometry.IsEqualTo(startInvPoint, Precision.InventorLinearTolerance);

                    if ((forwardArc || backArc) &&
                        sketchArc.CenterSketchPoint.Geometry.IsEqualTo(cInvPoint, Precision.InventorLinearTolerance))
                    {
                        // Reference entities are not deleted, but the change still counts as
                        // applied.
                        if (!sketchArc.Reference)
                        {
                            sketchArc.Delete();
                        }
                        return true;
                    }
                }
            }

            // Lines match in either endpoint order; the first match ends the search.
            if (sketchChange.OldSegment.ShapeType == GeometricShapeType.Polyline)
            {
                var oldLine = sketchChange.OldSegment as PolylineShape;

                var startInvPoint = transformService.ConvertBoardPointToPoint2d(oldLine.Points[0]);
                var endInvPoint = transformService.ConvertBoardPointToPoint2d(oldLine.Points[1]);

                foreach (SketchLine sketchLine in sketch.SketchLines)
                {
                    if (sketchLine.StartSketchPoint == null || sketchLine.EndSketchPoint == null)
                    {
                        continue;
                    }

                    if (sketchLine.StartSketchPoint.Geometry.IsEqualTo(startInvPoint, Precision.InventorLinearTolerance) &&
                        sketchLine.EndSketchPoint.Geometry.IsEqualTo(endInvPoint, Precision.InventorLinearTolerance))
                    {
                        if (!sketchLine.Reference)
                        {
                            sketchLine.Delete();
                        }
                        return true;
                    }

                    if (sketchLine.StartSketchPoint.Geometry.IsEqualTo(endInvPoint, Precision.InventorLinearTolerance) &&
                        sketchLine.EndSketchPoint.Geometry.IsEqualTo(startInvPoint, Precision.InventorLinearTolerance))
                    {
                        if (!sketchLine.Reference)
                        {
                            sketchLine.Delete();
                        }
                        return true;
                    }
                }
            }

            // Circles are matched by center alone, so with concentric circles the first one
            // enumerated is removed.
            if (sketchChange.OldSegment.ShapeType == GeometricShapeType.Circle)
            {
                var circle = sketchChange.OldSegment as CircleShape;
                var cInvPoint = transformService.ConvertBoardPointToPoint2d(circle.Center);

                foreach (SketchCircle sketchCircle in sketch.SketchCircles)
                {
                    if (sketchCircle.CenterSketchPoint != null &&
                        sketchCircle.CenterSketchPoint.Geometry.IsEqualTo(cInvPoint, Precision.InventorLinearTolerance))
                    {
                        if (!sketchCircle.Reference)
                        {
                            sketchCircle.Delete();
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// No preparation is needed for a planar sketch, so this returns true.
        /// </summary>
        public bool PrepareToEditSketchPart(object part)
        {
            return true;
        }

        /// <summary>
        /// Nothing to finish for a planar sketch, so this returns true.
        /// </summary>
        public bool FinishPartEdit(object part)
        {
            return true;
        }

        /// <summary>
        /// Rounds the corner at the given point between two board lines with a sketch fillet;
        /// returns false when either sketch line cannot be found, is too short, or cannot be cut.
        /// </summary>
        public bool AddFillet(FiletTransform filetTransform, PolylineShape line1, PolylineShape line2)
        {
            // Exact endpoint matches are tried first for both lines before any direction-based
            // search.
            var sketchLine1 = GetSketchLineExact(line1, filetTransform.Point);
            var sketchLine2 = GetSketchLineExact(line2, filetTransform.Point);
            // The fallback excludes the other line already found so both lookups cannot resolve to
            // the same sketch line at the corner.
            if (sketchLine1 == null)
            {
                sketchLine1 = GetSketchLine(line1, filetTransform.Point, sketchLine2);
            }
            if (sketchLine2 == null)
            {
                sketchLine2 = GetSketchLine(line2, filetTransform.Point, sketchLine1);
            } 

            if (sketchLine1 != null && sketchLine2 != null)
            {
                // After this call the corner is each polyline's first point, which the cutting
                // helpers below rely on.
                ShapeUtils.SwapEndsIfPointIsNotStart(line2, filetTransform.Point);
                ShapeUtils.SwapEndsIfPointIsNotStart(line1, filetTransform.Point);

                // The cutting length comes back in board units; it is truncated to an integer
                // before conversion to Inventor units.
                var distance = ShapeUtils.GetFilletCuttingLength(line1, line2, filetTransform.Radius);
                var inventorDistance = transformService.ConvertCoordToInventor((int)distance);

                // Each sketch line must be strictly longer than the cutting length by more than
                // the tolerance; for example, a cut of 2.0 rejects a line of length 2.0 or 1.5 and
                // accepts 2.5.
                if (sketchLine1.Length < inventorDistance || Math.Abs(sketchLine1.Length - inventorDistance) < Precision.InventorLinearTolerance || sketchLine2.Length < inventorDistance || Math.Abs(sketchLine2.Length - inventorDistance) < Precision.InventorLinearTolerance)
                {
                    return false;
                }

                var cuttedLine1 = ShapeUtils.GetCuttedLine(line1, distance);
                var cuttedLine2 = ShapeUtils.GetCuttedLine(line2, distance);

                if (cuttedLine1 == null || cuttedLine2 == null)
                {
                    return false;
                }

                // The fillet is built from the two sketch lines with the converted radius; the
                // first points of the cut lines serve as the pick points on each line.
                SketchArc sketchArc = sketch.SketchArcs.AddByFillet(sketchLine1 as SketchEntity, sketchLine2 as SketchEntity, transformService.ConvertCoordToInventor(filetTransform.Radius),
                    transformService.ConvertBoardPointToPoint2d(cuttedLine1.Points[0]), transformService.ConvertBoardPointToPoint2d(cuttedLine2.Points[0]));
                return sketchArc != null;
            }
            return false;
        }

        /// <summary>
        /// Adds a sketch line between two positions, reusing an existing sketch point at either end
        /// so the new line is connected to it.
        /// </summary>
        private SketchLine CreateSketchLine(Point2d start, Point2d end)
        {
            SketchPoint startPoint = GetSketchPoint(start);
            SketchPoint endPoint = GetSketchPoint(end);
            // Both branches are cast to object because the conditional operator needs one common
            // type for SketchPoint and Point2d.
            return sketch.SketchLines.AddByTwoPoints(startPoint != null ? startPoint : (object)start, endPoint != null ? endPoint : (object)end);
        }

        /// <summary>
        /// Sets the board line's second point to the sketch line's end opposite fixedPoint, so the
        /// board line takes on the sketch line's actual far end.
        /// </summary>
        private void CutLineBySketchLine(PolylineShape line, SketchLine sketchLine, Point2d fixedPoint)
        {
            if (fixedPoint.IsEqualTo(sketchLine.StartSketchPoint.Geometry, Precision.InventorLinearTolerance))
            {
                line.Points[1] = transformService.ConvertPoint2dToBoardPoint(sketchLine.EndSketchPoint.Geometry);

                return;
            }
            line.Points[1] = transformService.ConvertPoint2dToBoardPoint(sketchLine.StartSketchPoint.Geometry);
        }

        /// <summary>
        /// Replaces the corner at the given point with a straight chamfer: it draws shortened
        /// copies of both lines, joins their start points and deletes the two original sketch
        /// lines.
        /// </summary>
        public bool AddChamfer(ChamferTransform chamferTransform, PolylineShape line1, PolylineShape line2)
        {
            var sketchLine1 = GetSketchLineExact(line1, chamferTransform.Point);
            var sketchLine2 = GetSketchLineExact(line2, chamferTransform.Point);
            if (sketchLine1 == null)
            {
                sketchLine1 = GetSketchLine(line1, chamferTransform.Point, sketchLine2);
            }
            if (sketchLine2 == null)
            {
                sketchLine2 = GetSketchLine(line2, chamferTransform.Point, sketchLine1);
            } 

            if (sketchLine1 != null && sketchLine2 != null)
            {
                ShapeUtils.SwapEndsIfPointIsNotStart(line2, chamferTransform.Point);
                ShapeUtils.SwapEndsIfPointIsNotStart(line1, chamferTransform.Point);

                // The corner is converted once and used to make the board lines span the full
                // sketch lines before they are shortened.
                var point = transformService.ConvertBoardPointToPoint2d(chamferTransform.Point);
                CutLineBySketchLine(line1, sketchLine1, point);
                CutLineBySketchLine(line2, sketchLine2, point);

                // The chamfer distance is in board units and is converted here only for the length
                // check; the cutting below uses the board value.
                var inventorDistance = transformService.ConvertCoordToInventor(chamferTransform.Distance);

                // As with fillets, a sketch line no longer than the chamfer distance within
                // tolerance rejects the chamfer before anything is drawn.
                if (sketchLine1.Length < inventorDistance || Math.Abs(sketchLine1.Length - inventorDistance) < Precision.InventorLinearTolerance || sketchLine2.Length < inventorDistance || Math.Abs(sketchLine2.Length - inventorDistance) < Precision.InventorLinearTolerance)
                {
                    return false;
                }

                var cuttedLine1 = ShapeUtils.GetCuttedLine(line1, chamferTransform.Distance);
                var cuttedLine2 = ShapeUtils.GetCuttedLine(line2, chamferTransform.Distance);

                if (cuttedLine1 == null || cuttedLine2 == null)
                {
                    return false;
                }

                // The shortened lines are added as new sketch lines, reusing any sketch points
                // already at their ends.
                var newLine1 = CreateSketchLine(transformService.ConvertBoardPointToPoint2d(cuttedLine1.Points[0]),
                    transformService.ConvertBoardPointToPoint2d(cuttedLine1.Points[1]));
                var newLine2 = CreateSketchLine(transformService.ConvertBoardPointToPoint2d(cuttedLine2.Points[0]),
                    transformService.ConvertBoardPointToPoint2d(cuttedLine2.Points[1]));

                // The chamfer segment joins the start points of the two new lines.
                var chamfer = sketch.SketchLines.AddByTwoPoints(newLine1.StartSketchPoint, newLine2.StartSketchPoint);

                if (newLine1 != null && newLine2 != null && chamfer != null)
                {
                    // The originals are deleted only after the replacement lines and chamfer
                    // exist, so a failure before this point leaves them in the sketch.
                    sketchLine1.Delete();
                    sketchLine2.Delete();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes an Inventor feature passed as a plain object; returns false for null or when the
        /// call throws, and logs the error in the latter case.
        /// </summary>
        public bool DeleteFeature(object feature)
        {
            if (feature != null)
            {
                try
                {
                    // Late-bound invocation calls a public instance Delete method that takes no
                    // arguments, so any feature type exposing one can be passed without a cast.
                    feature.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, feature, new object[0]);
                    return true;
                }
                catch (Exception e)
                {
                    errorHandlingService.Logger.Error("Failed to remove the feature due to " + e.Message);
                    return false;
                }
            }

            return false;
        }
    }
}
