/*
 * Applies board-outline edits to an NX sketch. BeforeApplyChanges activates the sketch and caches
 * its curves with their endpoints in `entities`; ApplyAdd, ApplyRemove, AddFillet and AddChamfer
 * then create or delete sketch curves against that cache, and AfterApplyChanges deactivates the
 * sketch and updates the model. Board points are turned into NX coordinates by the
 * TransformService, and curve endpoints are matched within NX's coincident tolerance.
 * PrepareToEditSketchPart and FinishPartEdit save and restore the session's work part around an
 * edit.
 */
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using NXOpen;
using NXOpen.Features;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    public class SketchChangesApplicator : ISketchChangesApplicator
    {
        TransformService transformService;
        IMeasurementUnitsService measurmentService;
        Sketch sketch;
        /// <summary>
        /// Snapshot of the sketch's curves, read as (curve, start point, end point, flag). It is
        /// filled by BeforeApplyChanges and refreshed by AddFillet and AddChamfer, so ApplyRemove
        /// and the line lookups need BeforeApplyChanges to have run first; otherwise the collection
        /// is null and the queries throw.
        /// </summary>
        List<Tuple<Curve,Point3d,Point3d,bool>> entities;
        /// <summary>
        /// Work part saved by PrepareToEditSketchPart so that FinishPartEdit can restore it.
        /// </summary>
        Part originalworkpart;

        /// <summary>
        /// Modifying segments in place is not offered; ApplyModify also always returns false, so
        /// edits must come in as a remove plus an add.
        /// </summary>
        public bool SupportsModifyPolylines
        {
            get
            {
                return false;
            }
        }

        public bool SupportsModifyArcs
        {
            get
            {
                return false;
            }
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
        /// Finds the sketch through the extrude's parents. It takes the first SketchFeature parent,
        /// so an extrude with no sketch parent leaves sketchFeature null, and reading its Sketch
        /// throws.
        /// </summary>
        public SketchChangesApplicator(Extrude boardFeature, TransformService transformService, IMeasurementUnitsService measurmentService)
        {
            this.transformService = transformService;
            this.measurmentService = measurmentService;
            SketchFeature sketchFeature = boardFeature.GetParents().FirstOrDefault(f => f is SketchFeature) as SketchFeature;
            sketch = sketchFeature.Sketch;
        }

        public SketchChangesApplicator(Sketch sketch, TransformService transformService, IMeasurementUnitsService measurmentService)
        {
            this.transformService = transformService;
            this.measurmentService = measurmentService;
            this.sketch = sketch;
        }

        /// <summary>
        /// Activates the sketch without reorienting the view, then caches its curves and endpoints
        /// for the matching that follows.
        /// </summary>
        public bool BeforeApplyChanges(object mcadSketch, List<SketchChange> sketchChanges)
        {
            sketch.Activate(Sketch.ViewReorient.False);
            entities = sketch.GetPointsAndEntities();
            return true;
        }

        public bool AfterApplyChanges(object mcadSketch, List<GeometricShape> newSegments, bool changesApplicationWasFailed)
        {
            // Deactivates whether or not the changes failed; UpdateLevel.Model pushes the sketch
            // edits into the dependent model features.
            sketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.Model);
            return true;
        }

        /// <summary>
        /// Euclidean 3D distance strictly below NX's coincident tolerance; a distance exactly equal
        /// to the tolerance counts as not close.
        /// </summary>
        private bool IsClose(Point3d p1, Point3d p2)
        {
            return Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y) + (p1.Z - p2.Z) * (p1.Z - p2.Z)) < Precision.NXCoincidentTolerance;
        }

        /// <summary>
        /// Creates the NX curve for a new arc or outline-polyline segment and adds it with inferred
        /// coincident constraints, so it joins neighbouring curves at shared ends. Any other shape
        /// type returns false and adds nothing.
        /// </summary>
        public bool ApplyAdd(SketchChange sketchChange)
        {
            Part part = sketch.OwningPart as Part;
            if (sketchChange.NewSegment.ShapeType == GeometricShapeType.Arc) {
                ArcShape arc = sketchChange.NewSegment as ArcShape;
                Point3d start = transformService.ConvertBoardPointToPoint3d(arc.StartPoint);
                Point3d end = transformService.ConvertBoardPointToPoint3d(arc.EndPoint);
                // The radius is converted from board coordinates to metres and then multiplied by
                // 1000 to millimetres; for example, 0.0025 m becomes a 2.5 mm radius.
                double radius = measurmentService.CoordsToMetersNoRound(arc.Radius) * 1000;
                double mx, my;
                // NX builds this arc from three points, so the midpoint is derived from the 2D
                // start, end, radius, large-arc and clockwise flags and given the start point's Z.
                var sketchArc = new DoubleArc(start.X, start.Y, end.X, end.Y, radius ,arc.IsLargeArc, arc.Clockwise);
                ArcUtils.GetArcMidPoint(sketchArc, out mx, out my);
                Point3d mid = new Point3d(mx, my, start.Z);
                NXOpen.Arc nxArc = part.Curves.CreateArc(start, mid, end, false, out _);
                sketch.AddGeometry(nxArc, Sketch.InferConstraintsOption.InferCoincidentConstraints);
            } else if (sketchChange.NewSegment.ShapeType == GeometricShapeType.OutlinePolyline) { 
                // Only the first two polyline points are used, so each polyline change is treated
                // as one straight segment.
                var line = sketchChange.NewSegment as PolylineShape;
                Point3d start = transformService.ConvertBoardPointToPoint3d(line.Points[0]);
                Point3d end = transformService.ConvertBoardPointToPoint3d(line.Points[1]);
                sketch.AddGeometry(part.Curves.CreateLine(start, end), NXOpen.Sketch.InferConstraintsOption.InferCoincidentConstraints);
            } else {
                return false;
            }
            return true;
        }

        public bool ApplyModify(SketchChange sketchChange)
        {
            return false;
        }

        /// <summary>
        /// Deletes the cached sketch curves whose type and endpoints match the removed segment.
        /// Matching is tried first in the segment's own direction and then reversed, and every
        /// match in the first direction that finds any is deleted. Returns false when nothing
        /// matches or the shape type is neither arc nor polyline.
        /// </summary>
        public bool ApplyRemove(SketchChange sketchChange)
        {
            if (sketchChange.OldSegment.ShapeType == GeometricShapeType.Arc)
            {
                var arc = sketchChange.OldSegment as ArcShape;
                Point3d startPoint = transformService.ConvertBoardPointToPoint3d(arc.StartPoint);
                Point3d endPoint = transformService.ConvertBoardPointToPoint3d(arc.EndPoint);
                // The exact GetType check means only curves whose runtime type is exactly Arc are
                // matched, not subclasses.
                var targetObjects = entities
                    .Where(e => e.Item1.GetType() == typeof(Arc) && IsClose(e.Item2, startPoint) && IsClose(e.Item3, endPoint))
                    .Select(e => (Arc)e.Item1).ToList();
                if (targetObjects.Any())
                {
                    sketch.DeleteObjects(targetObjects.ToArray());
                    return true;
                }

                targetObjects = entities
                    .Where(e => e.Item1.GetType() == typeof(Arc) && IsClose(e.Item2, endPoint) && IsClose(e.Item3, startPoint))
                    .Select(e => (Arc)e.Item1).ToList();
                if (targetObjects.Any())
                {
                    sketch.DeleteObjects(targetObjects.ToArray());
                    return true;
                }
            }
            else if (sketchChange.OldSegment.ShapeType == GeometricShapeType.OutlinePolyline) {
                var line = sketchChange.OldSegment as PolylineShape;
                Point3d startPoint = transformService.ConvertBoardPointToPoint3d(line.Points[0]);
                Point3d endPoint = transformService.ConvertBoardPointToPoint3d(line.Points[1]);
                var targetObjects = entities
                    .Where(e => e.Item1.GetType() == typeof(Line) && IsClose(e.Item2, startPoint) && IsClose(e.Item3, endPoint))
                    .Select(e => (Line)e.Item1).ToList();
                if (targetObjects.Any())
                {
                    sketch.DeleteObjects(targetObjects.ToArray());
                    return true;
                }

                targetObjects = entities
                    .Where(e => e.Item1.GetType() == typeof(Line) && IsClose(e.Item2, endPoint) && IsClose(e.Item3, startPoint))
                    .Select(e => (Line)e.Item1).ToList();
                if (targetObjects.Any())
                {
                    sketch.DeleteObjects(targetObjects.ToArray());
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Makes the given part the session's work part, remembering the current one so
        /// FinishPartEdit can restore it.
        /// </summary>
        public bool PrepareToEditSketchPart(object part)
        {
            Part originalDisplayypart = part as Part;
            originalworkpart=Session.GetSession().Parts.Work;
            Session.GetSession().Parts.SetWork(originalDisplayypart);
            return true;
        }

        public bool FinishPartEdit(object part)
        {
            // Skips the restore when PrepareToEditSketchPart never stored a work part.
            if (originalworkpart != null)
            {
                Session.GetSession().Parts.SetWork(originalworkpart);
            }
            return true;
        }

        /// <summary>
        /// Fallback lookup for a sketch line that touches refpoint and is parallel to the polyline.
        /// The normalised 2D cross product is the sine of the angle between the two directions, so
        /// a value within tolerance of zero means they are parallel. Lines with a near-zero
        /// combined length are skipped so the division stays finite. The first qualifying line is
        /// returned, or null when none qualifies.
        /// </summary>
        private Line GetSketchLine(PolylineShape polyline, Melnotro.Designer.Mechatronic.Contracts.BoardPoint refpoint, Line exceptLine=null)
        {
            Point3d start = transformService.ConvertBoardPointToPoint3d(polyline.Points[0]);
            Point3d end = transformService.ConvertBoardPointToPoint3d(polyline.Points[1]);
            double mainVecX = start.X - end.X;
            double mainVecY = start.Y - end.Y;
            if (polyline.Points[1].IsCloseTo(refpoint))
            {
                mainVecX = -mainVecX;
                mainVecY = -mainVecY;
            }

            var refPoint = transformService.ConvertBoardPointToPoint3d(refpoint);
            foreach (var line in entities.Where(e => e.Item1.GetType() == typeof(Line)))
            {
                if (IsClose(line.Item2, refPoint) || IsClose(line.Item3, refPoint))
                {
                    double otherVecX = line.Item2.X - line.Item3.X;
                    double otherVecY = line.Item2.Y - line.Item3.Y;
                    double mainLength = Math.Sqrt(mainVecX * mainVecX + mainVecY * mainVecY);
                    double otherLength = Math.Sqrt(otherVecX * otherVecX + otherVecY * otherVecY);
                    double crossLength = mainLength * otherLength;
                    if (crossLength < Precision.NXCoincidentTolerance)
                        continue;
                    double cross = (mainVecX * otherVecY - mainVecY * otherVecX) / crossLength;
                    if (Math.Abs(cross) < Precision.NXCoincidentTolerance)
                    {
                        return line.Item1 as Line;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds a cached sketch line whose ends match the polyline's first two points in either
        /// order. The refpoint argument is not used here.
        /// </summary>
        private Line GetSketchLineExact(PolylineShape polyline, Melnotro.Designer.Mechatronic.Contracts.BoardPoint refpoint)
        {
            Point3d start = transformService.ConvertBoardPointToPoint3d(polyline.Points[0]);
            Point3d end = transformService.ConvertBoardPointToPoint3d(polyline.Points[1]);
            foreach (var line in entities.Where(e => e.Item1.GetType() == typeof(Line)))
            {
                if (IsClose(line.Item2, start) && IsClose(line.Item3, end))
                    return line.Item1 as Line;
                if (IsClose(line.Item3, start) && IsClose(line.Item2, end))
                    return line.Item1 as Line;
            }
            return null;
        }

        /// <summary>
        /// Replaces the corner between two sketch lines with an NX fillet of the transform's
        /// radius. It re-reads the sketch curves, resolves each polyline to a sketch line (exact
        /// endpoint match first, parallel-at-corner match second), and gives up if either cannot be
        /// found.
        /// </summary>
        public bool AddFillet(FiletTransform filetTransform, PolylineShape line1, PolylineShape line2)
        {
            entities = sketch.GetPointsAndEntities();
            var sketchLine1 = GetSketchLineExact(line1, filetTransform.Point);
            var sketchLine2 = GetSketchLineExact(line2, filetTransform.Point);
            if (sketchLine1 == null)
                sketchLine1 = GetSketchLine(line1, filetTransform.Point, sketchLine2);
            if (sketchLine2 == null)
                sketchLine2 = GetSketchLine(line2, filetTransform.Point, sketchLine1);
            if (sketchLine1 == null || sketchLine2 == null)
                return false;
            // Both polylines are reoriented relative to the fillet point before the cutting length
            // and the cut lines are derived from them.
            ShapeUtils.SwapEndsIfPointIsNotStart(line2, filetTransform.Point);
            ShapeUtils.SwapEndsIfPointIsNotStart(line1, filetTransform.Point);

            double cuttingLength = ShapeUtils.GetFilletCuttingLength(line1, line2, filetTransform.Radius);
            // The cutting length is truncated to an integer board coordinate before conversion, so
            // any fractional part is dropped.
            double cuttedValue = transformService.ConvertCoordToValue((int) cuttingLength);
            // Rejects fillets that would use up a whole line: if a sketch line is 4 long and the
            // cut is 5, or the two are equal within tolerance, false is returned and nothing
            // changes.
            if (sketchLine1.GetLength() < cuttedValue || sketchLine2.GetLength() < cuttedValue 
                    || Math.Abs(sketchLine1.GetLength() - cuttedValue) < Precision.NXCoincidentTolerance 
                    || Math.Abs(sketchLine2.GetLength() - cuttedValue) < Precision.NXCoincidentTolerance) {
                return false;
            }

            var CuttedLine1 = ShapeUtils.GetCuttedLine(line1, cuttingLength);
            var CuttedLine2 = ShapeUtils.GetCuttedLine(line2, cuttingLength);

            if (CuttedLine1 == null || CuttedLine2 == null)
                return false;

            try {
                // The transform's original feature is suppressed before filleting; a non-Feature
                // or null value is ignored.
                SuppressFeature(filetTransform.OriginalFeature);
                // The first points of the cut lines are passed as help points that tell NX which
                // side of each line to fillet. TrimInputOption.True trims both lines to the
                // fillet, and no dimension is created.
                var res = sketch.Fillet(sketchLine1, sketchLine2, transformService.ConvertBoardPointToPoint3d(CuttedLine1.Points[0]), transformService.ConvertBoardPointToPoint3d(CuttedLine2.Points[0]), transformService.ConvertCoordToValue(filetTransform.Radius), Sketch.TrimInputOption.True, Sketch.CreateDimensionOption.False, Sketch.AlternateSolutionOption.False, out _);
                return res != null;
            } catch (NXException ex) {
                MechatronicAddIn.ErrorHandlingService.LogError("Failed to convert fillet", ex);
                return false;
            }
        }

        /// <summary>
        /// Sets the polyline's second point to whichever end of the sketch line is not at
        /// fixedPoint, so the polyline takes on the sketch line's real far end.
        /// </summary>
        private void CutLineBySketchLine(PolylineShape line, Line sketchLine, Point3d fixedPoint)
        {
            if (IsClose(fixedPoint, sketchLine.StartPoint))
                line.Points[1] = transformService.ConvertPoint3dToBoardPoint(sketchLine.EndPoint);
            else
                line.Points[1] = transformService.ConvertPoint3dToBoardPoint(sketchLine.StartPoint);
        }

        /// <summary>
        /// Builds a chamfer by hand: the two sketch lines meeting at the chamfer point are deleted
        /// and replaced with two shortened lines plus a third line joining their start points. The
        /// lines are resolved the same way as in AddFillet.
        /// </summary>
        public bool AddChamfer(ChamferTransform chamferTransform, PolylineShape line1, PolylineShape line2)
        {
            entities = sketch.GetPointsAndEntities();
            Line sketchLine1 = GetSketchLineExact(line1, chamferTransform.Point);
            Line sketchLine2 = GetSketchLineExact(line2, chamferTransform.Point);
            if (sketchLine1 == null)
                sketchLine1 = GetSketchLine(line1, chamferTransform.Point, sketchLine2);
            if (sketchLine2 == null)
                sketchLine2 = GetSketchLine(line2, chamferTransform.Point, sketchLine1);
            var part = sketch.OwningPart as Part;
            if (sketchLine1 != null && sketchLine2 != null) {
                ShapeUtils.SwapEndsIfPointIsNotStart(line2, chamferTransform.Point);
                ShapeUtils.SwapEndsIfPointIsNotStart(line1, chamferTransform.Point);

                var fixedPoint = transformService.ConvertBoardPointToPoint3d(chamferTransform.Point);

                double cuttedValue = transformService.ConvertCoordToValue(chamferTransform.Distance);
                // As with fillets, a chamfer distance longer than either line, or equal to it
                // within tolerance, is rejected before anything is created.
                if (sketchLine1.GetLength() < cuttedValue || Math.Abs(sketchLine1.GetLength() - cuttedValue) < Precision.NXCoincidentTolerance
                    || sketchLine2.GetLength() < cuttedValue || Math.Abs(sketchLine2.GetLength() - cuttedValue) < Precision.NXCoincidentTolerance)
                {
                    return false;
                }

                // The polylines are aligned to the actual sketch line ends before cutting, so the
                // new lines reach the real far ends of the sketch geometry.
                CutLineBySketchLine(line1, sketchLine1, fixedPoint);
                CutLineBySketchLine(line2, sketchLine2, fixedPoint);

                var CuttedLine1 = ShapeUtils.GetCuttedLine(line1, chamferTransform.Distance);
                var CuttedLine2 = ShapeUtils.GetCuttedLine(line2, chamferTransform.Distance);

                if (CuttedLine1 == null || CuttedLine2 == null)
                    return false;
               
                Line chamferLine1 = part.Curves.CreateLine(transformService.ConvertBoardPointToPoint3d(CuttedLine1.Points[0]), transformService.ConvertBoardPointToPoint3d(CuttedLine1.Points[1]));
                Line chamferLine2 = part.Curves.CreateLine(transformService.ConvertBoardPointToPoint3d(CuttedLine2.Points[0]), transformService.ConvertBoardPointToPoint3d(CuttedLine2.Points[1]));
                // The chamfer edge joins the start points of the two new lines, which come from
                // the cut lines' first points.
                Line chamferedge = part.Curves.CreateLine(chamferLine1.StartPoint, chamferLine2.StartPoint);
                if (chamferLine1 != null && chamferLine2 != null && chamferedge != null) {
                    // The originals are deleted before the new curves are added, and each new
                    // curve infers coincident constraints with the curves it touches.
                    sketch.DeleteObjects(new NXObject[] { sketchLine1, sketchLine2 });
                    sketch.AddGeometry(chamferLine1, Sketch.InferConstraintsOption.InferCoincidentConstraints);
                    sketch.AddGeometry(chamferLine2, Sketch.InferConstraintsOption.InferCoincidentConstraints);
                    sketch.AddGeometry(chamferedge, Sketch.InferConstraintsOption.InferCoincidentConstraints);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes a feature together with any features that depend on it, logging a warning that
        /// names those dependents when there are any. It returns true even when the object is not a
        /// Feature.
        /// </summary>
        public bool DeleteFeature(object feature)
        {
            var part = feature as Feature;
            if (part != null )
            {
                var name = part.GetFeatureName();
                var removedFeatures = "";
                FeatureUtils.DeleteFeature(part, out removedFeatures);
                if (!String.IsNullOrEmpty(removedFeatures))
                {
                    MechatronicAddIn.ErrorHandlingService.LogWarning("Feature(s) " + removedFeatures + " were removed due to depend on converted feature " + name);
                }
            }
            return true;
        }

        /// <summary>
        /// Suppresses the feature if the object is a Feature and otherwise does nothing; the result
        /// is always true.
        /// </summary>
        private bool SuppressFeature(object feature)
        {
            var part = feature as Feature;
            if (part != null)
            {
                part.Suppress();
            }
            return true;
        }
    }
}
