/*
 * Holds a topological object's outline as a list of integer polygons and runs operations over them
 * with the Clipper library. Contours are built from arc and polyline geometry, from Clipper
 * output, or from existing Contour lists. Most per-object queries loop over SubContours and
 * delegate to Contour. Point containment combines the subcontour results by parity, so a contour
 * nested inside another counts as a hole. The static Clip overloads feed subject and clip paths to
 * a fresh Clipper and wrap each resulting path as a new subcontour.
 */
namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design.Topology
{
    using Melnotro.Designer.Mechatronic.Contracts;
    using ClipperLib;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Класс описывает плоские полигоны из целых чисел, составляющие контур топологического объекта
    /// </summary>
    public class Contours
    {
        /// <summary>
        /// Подконтура входящие в состав топологического объекта
        /// </summary>
        public List<Contour> SubContours
        {
            get; set;
        }

        /// <summary>
        /// Write-only: the value is pushed to every subcontour present at the time of assignment,
        /// so subcontours added afterwards do not receive it.
        /// </summary>
        public object AdditionalData
        {
            set
            {
                foreach (var sc in SubContours)
                {
                    sc.AdditionalData = value;
                }
            }
        }

        /// <summary>
        /// All Clip overloads add both inputs as closed paths and use the non-zero fill rule for
        /// subject and clip alike, so a self-overlapping input still counts as solid. An empty
        /// result gives a Contours with no subcontours.
        /// </summary>
        public static Contours Clip(Contour contour1, Contour contour2, ClipType function)
        {
            Clipper clipper = new Clipper();
            clipper.AddPath(contour1.Points, PolyType.ptSubject, true);
            clipper.AddPath(contour2.Points, PolyType.ptClip, true);
            List<List<IntPoint>> allSolution = new List<List<IntPoint>>();
            clipper.Execute(function, allSolution, PolyFillType.pftNonZero, PolyFillType.pftNonZero);
            // The lists Clipper produced become the subcontours' Points directly, without being
            // copied.
            return new Contours(allSolution);
        }

        public static Contours Clip(Contours contour1, Contour contour2, ClipType function)
        {
            Clipper clipper = new Clipper();
            // AsList returns the subcontours' own point lists, so Clipper reads the live data of
            // contour1.
            clipper.AddPaths(contour1.AsList(), PolyType.ptSubject, true);
            clipper.AddPath(contour2.Points, PolyType.ptClip, true);
            List<List<IntPoint>> allSolution = new List<List<IntPoint>>();
            clipper.Execute(function, allSolution, PolyFillType.pftNonZero, PolyFillType.pftNonZero);
            return new Contours(allSolution);
        }

        public static Contours Clip(Contours contour1, Contours contour2, ClipType function)
        {
            Clipper clipper = new Clipper();
            clipper.AddPaths(contour1.AsList(), PolyType.ptSubject, true);
            clipper.AddPaths(contour2.AsList(), PolyType.ptClip, true);
            List<List<IntPoint>> allSolution = new List<List<IntPoint>>();
            clipper.Execute(function, allSolution, PolyFillType.pftNonZero, PolyFillType.pftNonZero);
            return new Contours(allSolution);
        }

        /// <summary>
        /// True when there are no subcontours or when every subcontour reports itself empty.
        /// </summary>
        public bool IsEmpty()
        {
            foreach (var sc in SubContours)
            {
                if (false == sc.IsEmpty())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Subcontours whose GetBBox returns null are skipped, so the result can be shorter than
        /// SubContours and its indices may not line up with them.
        /// </summary>
        public List<ContourBBox> GetBBoxes()
        {
            List<ContourBBox> bboxs = new List<ContourBBox>(SubContours.Count);
            foreach (var sc in SubContours)
            {
                ContourBBox bbox = sc.GetBBox();
                if (null != bbox)
                {
                    bboxs.Add(bbox);
                }
            }
            return bboxs;
        }

        /// <summary>
        /// True as soon as any single subcontour reports contact; the remaining subcontours are not
        /// checked.
        /// </summary>
        public bool IsContacts(IntPoint pnt1, IntPoint pnt2)
        {
            foreach (var sc in SubContours)
            {
                if (sc.IsContacts(pnt1, pnt2))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsContacts(IntPoint pnt)
        {
            foreach(var sc in SubContours)
            {
                if (sc.IsContacts(pnt))
                {
                    return true;
                }
            }
            return false;
        }

        public Contours()
        {
            SubContours = new List<Contour>();
        }

        /// <summary>
        /// Copies the list but not the Contour objects, so both Contours instances share the same
        /// subcontours.
        /// </summary>
        public Contours(List<Contour> subContours)
        {
            SubContours = new List<Contour>(subContours);
        }

        /// <summary>
        /// Flattens a shape into exactly one subcontour. A ComplexShape contributes its pieces in
        /// order, and any other shape is wrapped as a one-piece complex. Pieces that are neither
        /// arcs nor polylines add no points.
        /// </summary>
        public Contours(GeometricShape fromShape)
        {
            SubContours = new List<Contour>();
            Contour cntr = new Contour();
            SubContours.Add(cntr);

            ComplexShape complex = null;
            if (fromShape.ShapeType == GeometricShapeType.ComplexShape)
            {
                complex = (ComplexShape)fromShape;
            }
            else
            {
                complex = new ComplexShape() { Shapes = new GeometricShape[]{ fromShape} };
            }

            foreach (var shape in complex.Shapes)
            {
                switch (shape.ShapeType)
                {
                    case GeometricShapeType.ArcShape:
                        {
                            ArcShape arc = (ArcShape)shape;
                            // Signed sweep in degrees: clockwise arcs get a negative sweep and
                            // counter-clockwise arcs a positive one. For example, clockwise from
                            // 10 to 350 gives 350-360-10 = -20, and counter-clockwise from 350 to
                            // 10 gives 10+360-350 = 20. When the start and end angles are equal, a
                            // counter-clockwise arc gives 360 and a clockwise one gives 0.
                            double sweepAngleDeg;
                            if (arc.Clockwise)
                            {
                                if (arc.EndAngle > arc.StartAngle)
                                {
                                    sweepAngleDeg = arc.EndAngle - 360.0 - arc.StartAngle;
                                }
                                else
                                {
                                    sweepAngleDeg = arc.EndAngle - arc.StartAngle;
                                }
                            }
                            else
                            {
                                if (arc.EndAngle > arc.StartAngle)
                                {
                                    sweepAngleDeg = arc.EndAngle - arc.StartAngle;
                                }
                                else
                                {
                                    sweepAngleDeg = (arc.EndAngle + 360.0) - arc.StartAngle;
                                }
                            }

                            // The segment count grows with both sweep and radius and is never
                            // below 2. For example, 180 degrees at radius 1000000 gives
                            // 19.99999998 + 0.001, which truncates to 20 steps, while 90 degrees
                            // at radius 100000 gives 1 and is raised to 2.
                            int steps = System.Math.Max(2, (int)(0.001 + System.Math.Abs(sweepAngleDeg) * arc.Radius * 1.1111111111111111e-07));
                            sweepAngleDeg = sweepAngleDeg / steps;
                            // The inclusive bound emits steps + 1 points, so both arc end points
                            // are included.
                            for (int i=0; i<=steps; ++i)
                            {
                                var pnt = arc.Evaluate(arc.StartAngle + sweepAngleDeg * i);
                                // The casts truncate toward zero, and TryToAddPoint decides
                                // whether each point is actually appended.
                                cntr.TryToAddPoint(new IntPoint((long)pnt.X, (long)pnt.Y));
                            }

                            break;
                        }

                    case GeometricShapeType.PolylineShape:
                        {
                            
                            var polyline = ((PolylineShape)shape);
                            foreach (var pnt in polyline.Points)
                            {
                                cntr.TryToAddPoint(new IntPoint((long)pnt.X, (long)pnt.Y));
                            }
                            break;
                        }
                }
            }
        }

        public Contours(List<List<IntPoint>> fromList)
        {
            SubContours = new List<Contour>(fromList.Count);
            foreach (var points in fromList)
            {
                Contour cntr = new Contour() { Points = points };
                SubContours.Add(cntr);
            }
        }

        public List<GeometricShape> ToShapes()
        {
            var result = new List<GeometricShape>(SubContours.Count);
            foreach (var cntr in SubContours)
            {
                result.Add(cntr.ToShape());
            }
            return result;
        }

        public bool IsPointInside(int checkPointX, int checkPointY)
        {
            return IsPointInside(new IntPoint(checkPointX, checkPointY));
        }

        /// <summary>
        /// Even-odd rule across subcontours: the point is inside when an odd number of subcontours
        /// contain it. For example, a point inside both an outer ring and a hole it encloses counts
        /// 2 and is reported outside.
        /// </summary>
        public bool IsPointInside(IntPoint checkPoint)
        {
            int isInside = 0;
            foreach (var subCntr in SubContours)
            {
                if (subCntr.IsPointInside(checkPoint))
                {
                    isInside++;
                }
            }
            return 1 == (isInside % 2);
        }

        /// <summary>
        /// Looks for a point that lies strictly within the area: it steps off the middle of an edge
        /// by offset along the edge normal, trying one side and then the other. Subcontours with
        /// fewer than two points are skipped. Returns null when no candidate passes the parity test
        /// of IsPointInside.
        /// </summary>
        public IntPoint? GetInnerPoint(double offset = 10000.0)
        {
            foreach (var subCntr in SubContours)
            {
                if (subCntr.Points != null && 2 <= subCntr.Points.Count)
                {
                    List<int> idxs = subCntr.GetEdgesSortedByLength();
                    // Uses the first index in the order GetEdgesSortedByLength returns; the edge
                    // runs from that point to the next one, wrapping around to point 0.
                    int edgeStart = idxs.First();
                    int edgeEnd = (edgeStart + 1) % subCntr.Points.Count;

                    IntPoint extendVec = subCntr.Points[edgeEnd] - subCntr.Points[edgeStart];
                    IntPoint vecMid = subCntr.Points[edgeStart] + (extendVec * 0.5);
                    // (-dy, dx) is the edge vector rotated by 90 degrees; multiplying by k scales
                    // it to unit length before it is multiplied by offset.
                    long normVecX = -extendVec.Y;
                    long normVecY = extendVec.X;
                    var k = 1.0 / extendVec.Length();

                    // Example: for an edge from (0,0) to (20000,0), the midpoint is (10000,0), the
                    // normal is (0,20000) and k is 1/20000. The first candidate is (10000,10000),
                    // and if that fails the second is (10000,-10000).
                    var testPoint = vecMid + new IntPoint(System.Math.Round(k * offset * normVecX), System.Math.Round(k * offset * normVecY));
                    if (this.IsPointInside(testPoint))
                    {
                        return testPoint;
                    }
                    offset = -offset;
                    testPoint = vecMid + new IntPoint(System.Math.Round(k * offset * normVecX), System.Math.Round(k * offset * normVecY));
                    if (this.IsPointInside(testPoint))
                    {
                        return testPoint;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Remove all lines of zero length
        /// </summary>
        public void RemoveZeroLines()
        {
            foreach (var subCntr in SubContours)
            {
                subCntr.RemoveZeroLines();
            }
        }

        /// <summary>
        /// Appends the other object's Contour instances themselves, so the two Contours objects
        /// then share them.
        /// </summary>
        public void Add(Contours contours)
        {
            SubContours.AddRange(contours.SubContours);
        }

        /// <summary>
        /// Sums the perimeter of every subcontour, holes included.
        /// </summary>
        public double GetPerimeter()
        {
            double perimeter = 0.0;
            foreach (var subCntr in SubContours)
            {
                perimeter += subCntr.GetPerimeter();
            }
            return perimeter;
        }

        public List<List<IntPoint>> AsList()
        {
            List<List<IntPoint>> result = new List<List<IntPoint>>();
            foreach(var sc in SubContours)
            {
                result.Add(sc.Points);
            }
            return result;
        }

        /// <summary>
        /// Only a single-subcontour object can qualify; the rectangle test itself is left to
        /// Contour.IsRect.
        /// </summary>
        public bool IsRect()
        {
            if (1 != SubContours.Count)
            {
                return false;
            }
            return SubContours[0].IsRect();
        }

        /// <summary>
        /// Order-independent comparison: each subcontour must match a distinct remaining subcontour
        /// of equalsTo, and a matched one is removed so it cannot be reused. This means duplicates
        /// have to pair up one-to-one.
        /// </summary>
        public bool IsEquals(Contours equalsTo)
        {
            if (null == this.SubContours && null == equalsTo.SubContours)
            { 
                return true;
            }
            if (null == this.SubContours || null == equalsTo.SubContours)
            {
                return false;
            }
            if (this.SubContours.Count != equalsTo.SubContours.Count)
            {
                return false;
            }
            if (0 == this.SubContours.Count)
            {
                return true;
            }
            List<Contour> matchArea = new List<Contour>(equalsTo.SubContours); 
            foreach (var subCntr in this.SubContours)
            {
                int matchIndex = subCntr.FindEqualsContour(matchArea);
                if(-1 == matchIndex)
                {
                    return false;
                }
                matchArea.RemoveAt(matchIndex);
            }
            return true;
        }

        /// <summary>
        /// Inflates each subcontour on its own; the resulting polygons are not merged, so inflated
        /// neighbours may overlap.
        /// </summary>
        public Contours GetInflatedCopy(double extendSize)
        {
            Contours inflated = new Contours();
            foreach (var sc in SubContours)
            {
                inflated.SubContours.Add(sc.GetInflatedCopy(extendSize));
            }
            return inflated;
        }

        /// <summary>
        /// Same per-subcontour approach as GetInflatedCopy, but using Contour's square variant of
        /// inflation.
        /// </summary>
        public Contours GetSquareInflatedCopy(double extendSize)
        {
            Contours inflated = new Contours();
            foreach (var sc in SubContours)
            {
                inflated.SubContours.Add(sc.GetSquareInflatedCopy(extendSize));
            }
            return inflated;
        }
    }
}
