/*
 * Turns the curves of an NX sketch into tuples of (curve, start point, end point, clockwise flag)
 * and works out the flag for arcs by comparing each possible midpoint with the arc's true
 * midpoint. GetPointsAndEntities builds the tuples, GetSequence chains them end to start, flipping
 * pieces where needed, and GetMaxGapDistances measures the widest break in that chain, including
 * the gap that closes the loop. The remaining helpers act on the sketch itself: a coincident
 * constraint, inserting converted geometry, and moving the sketch to a new origin and orientation.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using NXOpen;
using NXOpen.UF;
using NXOpen.GeometricUtilities;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.Tools;

namespace Melnotro.Designer.Mcad.NXAddIn.NXStorage
{
    public static class SketchExtension
    {
        /// <summary>
        /// Gets every curve, circle, arc in a sketch and returns a tuple containing the entity and start and end points.
        /// </summary>
        /// <param name="sketch">NX board outline sketch.</param>
        public static List<Tuple<Curve, Point3d, Point3d, bool>> GetPointsAndEntities(
            this Sketch sketch)
        {
            var theUfSession = UFSession.GetUFSession();

            var items = new List<Tuple<Curve, Point3d, Point3d, bool>>();

            foreach (var feature in sketch.GetAllGeometry())
            {
                var asDraft = feature as Curve;
                // Reference curves are skipped. Objects that are not curves give null here, fail
                // the check, and end in the warning branch.
                if (asDraft?.IsReference == true)
                {
                    continue;
                }

                // The exact runtime type is compared, so a subclass of Line, Arc or Spline would
                // fall through to the warning branch.
                if (feature.GetType() == typeof(Line))
                {
                    var line = feature as Line;                    
                    items.Add(new Tuple<Curve, Point3d, Point3d, bool>(line, line.StartPoint, line.EndPoint, false));
                }
                else if (feature.GetType() == typeof(Arc))
                {                    
                    var arc = feature as Arc;

                    theUfSession.Modl.AskCurveClosed(arc.Tag);
                    double[] startPoint = new double[3];
                    double[] endPoint = new double[3];
                    // The arc is evaluated at its start and end angle parameters to get both end
                    // points in absolute coordinates.
                    theUfSession.Curve.EvaluateCurve(arc.Tag, arc.StartAngle, 0, startPoint);
                    theUfSession.Curve.EvaluateCurve(arc.Tag, arc.EndAngle, 0, endPoint);

                    var start = new Point3d(startPoint[0], startPoint[1], startPoint[2]);
                    var end = new Point3d(endPoint[0], endPoint[1], endPoint[2]);

                    var locations = arc.GetLocations();
                    // The point at half the arc length lies on the drawn side of the arc, so it
                    // settles the direction; First throws if no such location is returned.
                    var midpoint = locations.First(p => p.Type == CurveLocationType.ArcLength50).Location;
                    var startAng = ArcUtils.ComputeAngleByCenterAndPoint(arc.CenterPoint.X, arc.CenterPoint.Y, start.X, start.Y);
                    var endAng = ArcUtils.ComputeAngleByCenterAndPoint(arc.CenterPoint.X, arc.CenterPoint.Y, end.X, end.Y);
                    var isClockwise = IsClockwise(startPoint, startAng, endAng, arc.CenterPoint, midpoint);
                                        
                    items.Add(new Tuple<Curve, Point3d, Point3d, bool>(arc, start, end, isClockwise));
                }
                else if (feature.GetType() == typeof(Spline))
                {
                    var spline = (Spline)feature;
                    // The first and last poles are used as the spline's end points; an empty pole
                    // array would make the index throw.
                    var points = spline.Get3DPoles();
                    var number = points.Count();

                    var starPt = points[0];
                    var endPt = points[number - 1];
                    
                    items.Add(new Tuple<Curve, Point3d, Point3d, bool>(spline, starPt, endPt, false));
                }
                else // Add warning for unsupported element
                {
                    var type = feature.GetType().Name;
                    // Unsupported objects are logged and dropped, so the result can hold fewer
                    // entries than the sketch has geometry.
                    MechatronicAddIn.ErrorHandlingService.Logger.Warn($"Unsupported curve type '{type}' for board outline will be ignored.");
                }
            }
            return items;
        }

        /// <summary>
        /// Works in the XY plane only. It rotates the start point by half the span in each
        /// direction and picks the direction whose candidate lies closer to the real midpoint; a
        /// tie gives false. Example: center (0,0), start at 0°, end at 90°, true midpoint
        /// (0.707,0.707): counterclockwise gives (0.707,0.707) and clockwise gives (-0.707,-0.707),
        /// so the result is false.
        /// </summary>
        private static bool IsClockwise(double[] startPoint, double startAngle, double endAngle, Point3d centerPoint, Point3d midPoint)
        { // Compares the distances between the clockwise/counterclockwise midpoints and the mid point of the arc.              
            GetMidPoint(startPoint[0], startPoint[1], startAngle, endAngle, centerPoint.X, centerPoint.Y, true, out var clockwise_X, out var clockwise_Y);
            GetMidPoint(startPoint[0], startPoint[1], startAngle, endAngle, centerPoint.X, centerPoint.Y, false, out var counterClockWise_X, out var counterClockWise_Y);

            var DistanceToClockWise = MathUtilities.GetDistanceBetweenPoints(midPoint.X, midPoint.Y, clockwise_X, clockwise_Y);
            var DistanceToCounterClockWise = MathUtilities.GetDistanceBetweenPoints(midPoint.X, midPoint.Y, counterClockWise_X, counterClockWise_Y);

            return DistanceToClockWise < DistanceToCounterClockWise;
        }

        /// <summary>
        /// Angles are in degrees, normalized to 0..360 before subtracting. Example: start 350 and
        /// end 10 give a span of -340. Counterclockwise turns this into +20 and a half-angle of 10;
        /// clockwise keeps -340 and a half-angle of -170. A zero span stays zero, so the midpoint
        /// is the start point.
        /// </summary>
        public static void GetMidPoint(double startPointX, double startPointY, double startAngle, double endAngle, double centerPointX, double centerPointY, bool clockwise, out double midX, out double midY)
        {
            double normalizedStartAngle = MathUtilities.NormalizeAngle(startAngle, 360);
            double normalizedEndAngle = MathUtilities.NormalizeAngle(endAngle, 360);

            double subtendedAngle = normalizedEndAngle - normalizedStartAngle;
            if (clockwise)
            {
                // Going clockwise, which has negative angles, so a positive span is converted to a negative one
                if (subtendedAngle > 0)
                {
                    subtendedAngle -= 360;
                }
            }
            else
            {
                // The counterclockwise direction has positive angles, convert a negative span to a positive one if needed
                if (subtendedAngle < 0)
                {
                    subtendedAngle += 360;
                }
            }

            // Only half the span is applied, because the midpoint is found by rotating the start
            // point about the center.
            double midAngle = subtendedAngle / 2;

            // Calculate the midpoint coordinates
            MathUtilities.RotatePoint(startPointX, startPointY, centerPointX, centerPointY, midAngle, out midX, out midY);
        }

        /// <summary>
        /// Order curves, lines, arcs going CW or CCW with start and end point correction included.
        /// </summary>
        /// <param name="entities">Unsequential list of entities starting and end position.</param>
        public static IEnumerable<Tuple<Curve, Point3d, Point3d, bool>> GetSequence(
            this IEnumerable<Tuple<Curve, Point3d, Point3d, bool>> entities)
        { // Description of a tuple: item1:entity, item 2: startPoint, item 3: endPoint, item 4: isClockwise (arc only)
            // Taken before the count check; for an empty input this is null but the early return
            // below fires first.
            var firstMatch = entities.FirstOrDefault();      
            // With fewer than two entries, the same enumerable comes back unordered. The input is
            // enumerated several times, so it should be a stable collection.
            if(entities.Count() < 2) { return entities; }

            var list = entities.ToList();
            var sequential = new List<Tuple<Curve, Point3d, Point3d, bool>>();
            sequential.Add(firstMatch);
            list.RemoveAt(0);

            while (list.Count > 0) // while there are still missing items trying to find a sequential order.
            {
                // Each step looks for a piece whose start, or failing that whose end, matches the
                // end of the last chained piece, using only X and Y within GapCheckTolerance.
                var lastPt = sequential.Last().Item3;
                var nextShape = list.Find(e => (lastPt.X.AreClose(e.Item2.X, Precision.GapCheckTolerance) && lastPt.Y.AreClose(e.Item2.Y, Precision.GapCheckTolerance)));
                if (nextShape == null)
                {
                    nextShape = list.Find(e => (lastPt.X.AreClose(e.Item3.X, Precision.GapCheckTolerance) && lastPt.Y.AreClose(e.Item3.Y, Precision.GapCheckTolerance))); // Don't forget to also check reverse direction
                    if(nextShape != null)
                    {
                        // A piece matched by its end is stored with start and end swapped and the
                        // direction flag inverted. A line therefore comes out with true after a
                        // flip.
                        var isClockwise = !nextShape.Item4; // if the shape needs to be flipped, it is clockwise compared to the other.
                        nextShape = new Tuple<Curve, Point3d, Point3d, bool>(nextShape.Item1, nextShape.Item3, nextShape.Item2, isClockwise);
                    }                 
                }
                if (nextShape == null)
                {
                    // Pieces that never connect, such as a separate island or a piece after a
                    // break, are left out, so the result can be shorter than the input.
                    break; // stop the loop should no more shapes be found.
                }

                sequential.Add(nextShape);
                // Removal is by Tag, because a flipped piece is a new tuple and would not be found
                // by reference.
                var index = list.FindIndex(x => x.Item1.Tag == nextShape.Item1.Tag);
                list.RemoveAt(index);
            }
            return sequential;
        }

        /// <summary>
        /// Expects the chained order from GetSequence. For each neighbouring pair it measures from
        /// the previous end to the next start, adds the closing gap from the last end to the first
        /// start, and returns the largest. Example: A ends at (10,0,0) and B starts at (10.2,0,0),
        /// giving 0.2.
        /// </summary>
        public static double GetMaxGapDistances(
           this IEnumerable<Tuple<Curve, Point3d, Point3d, bool>> entities)
        {        
            UFSession theUfSession = UFSession.GetUFSession();

            var stack = new Stack<Point3d>();
            var list = new List<double>();
            var startPoint = new double[3];
            var endPoint = new double[3];
            double minDistance = 0;
            Point3d pt;

            // Fewer than two entries returns 0 without touching NX.
            if (entities.Count() < 2) { return minDistance; }
            foreach (var entity in entities)
            {                
                pt = entity.Item3;
                // The first entity pushes its end point. Each later one pushes its start, the pair
                // is popped and measured, and the current end is pushed to pair with the next
                // start.
                if (stack.Any())
                {
                    stack.Push(entity.Item2);
                }
                else
                {
                    stack.Push(pt);
                }
                if (stack.Count == 2)
                {
                    Point3d enPt = stack.Pop();
                    startPoint[0] = enPt.X;
                    startPoint[1] = enPt.Y;
                    startPoint[2] = enPt.Z;
                    Point3d stPt = stack.Pop();
                    endPoint[0] = stPt.X;
                    endPoint[1] = stPt.Y;
                    endPoint[2] = stPt.Z;
                    // The same arrays are given as the output buffers for the closest points; they
                    // are refilled before each use.
                    theUfSession.Modl.AskMinimumDist(0, 0, 0, startPoint, 0, endPoint, out minDistance, startPoint, endPoint);
                    list.Add(minDistance);
                    stack.Push(pt);
                }
            }

            var firstPt = entities.FirstOrDefault().Item2;
            startPoint[0] = firstPt.X;
            startPoint[1] = firstPt.Y;
            startPoint[2] = firstPt.Z;

            var lastPoint = entities.LastOrDefault().Item3;
            endPoint[0] = lastPoint.X;
            endPoint[1] = lastPoint.Y;
            endPoint[2] = lastPoint.Z;
            // Closing gap of the loop, so an open outline reports its opening even when every
            // inner joint meets.
            theUfSession.Modl.AskMinimumDist(0, 0, 0, startPoint, 0, endPoint, out minDistance, startPoint, endPoint);
            list.Add(minDistance);
            // The list always holds at least the closing gap here, so Max does not see an empty
            // list.
            return list.Max();
        }

        public static void MakeCoincidentEntitiesOld(
            this Sketch sketch,
            Curve motionObject,
            Point3d motionPoint,
            Curve lockObject,
            Point3d lockPoint)
        {
            // The owning part is cast to Part; the point and builder are created in that part.
            var part = sketch.OwningPart as Part;            
            var direction = new Point3d();                        
            var pt = part.Points.CreatePoint(motionPoint);

            var builder = part.Sketches.CreateConstraintBuilder();
            builder.ConstraintType = SketchConstraintBuilder.Constraint.Coincident;
                        
            // The start snap of motionObject is picked near motionPoint.
            builder.GeometryToConstrain.Add(InferSnapType.SnapType.Start, motionObject, null, motionPoint, null, null, direction);
            builder.GeometryToConstrainTo.SetValue(pt, null, lockPoint);
            // The end snap of lockObject is picked near lockPoint as the target of the coincident
            // constraint.
            builder.GeometryToConstrainTo.SetValue(InferSnapType.SnapType.End, lockObject, null, lockPoint, null, null, direction);
            builder.Commit();

            // The selections are cleared before the builder is destroyed once the commit is done.
            builder.GeometryToConstrain.Clear();
            builder.GeometryToConstrainTo.Value = null;
            builder.Destroy();
        }
        public static void AddGeometry(this Sketch sketch, GeometricShape geometry, MelnotroToNXShapeConverter shapeConverter)
        {
            // The sketch must be active while the converter writes curves into it.
            sketch.Activate(Sketch.ViewReorient.False);
            // This creates the geometry itself within the sketch that was created before.
            shapeConverter.CreateSketchFromShape(geometry, ref sketch, false);
            // Update then deactivate with a model-level update, so the new curves are solved and
            // visible to the model.
            sketch.Update();
            // Deactivate the sketch to make the new geometry valid for use.
            sketch.Deactivate(Sketch.ViewReorient.True, Sketch.UpdateLevel.Model);
        }

        public static void SetPosition(this Sketch sketch, Point3d origin, Matrix3x3 orientation)
        {
            var part = (Part)sketch.OwningPart;

            // The in-place builder rebuilds the sketch placement from a new origin point, plane
            // and axis.
            var builder = part.Sketches.CreateSketchInPlaceBuilder2(sketch);
            builder.SketchOrigin = part.Points.CreatePoint(origin);
            // The plane normal comes from the Z row of the orientation and the horizontal axis
            // from the X row, both passing through the origin.
            builder.PlaneReference = part.Planes.CreatePlane(origin, new Vector3d(orientation.Zx, orientation.Zy, orientation.Zz), SmartObject.UpdateOption.WithinModeling);
            builder.AxisReference = part.Directions.CreateDirection(origin, new Vector3d(orientation.Xx, orientation.Xy, orientation.Xz), SmartObject.UpdateOption.WithinModeling);
            // Commit applies the placement before the temporary plane and the builder are
            // released.
            builder.Commit();

            // Free the temporary data plane.
            builder.PlaneReference.DestroyPlane();
            builder.Destroy();
        }
    }
}
