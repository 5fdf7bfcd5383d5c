/*
 * Keeps a region as a list of closed polygons with integer coordinates (Contour objects) and
 * treats them as one shape. A region can be built from geometric shapes, from Clipper output paths
 * or from an existing list of contours. Boolean operations go through Clipper: the contours are
 * passed in as subject or clip paths, and the resulting paths are wrapped in a new Contours. Most
 * queries loop over the subcontours and hand the work to Contour. Point containment counts the
 * subcontours that hold the point and uses even-odd parity, so a hole stored as its own subcontour
 * cancels the outline around it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Melnotro.Designer.Mechatronic.Contracts;

using ClipperLib;
using static Melnotro.Designer.Mechatronic.Core.BoardGeometryService;

namespace Melnotro.Designer.Mechatronic
{
    public class Contours
    {
        /// <summary>
        /// Each constructor assigns a new list here, but any caller can replace it through the
        /// public setter.
        /// </summary>
        public List<Contour> SubContours
        {
            set;
            get;
        }

        #region AdditionalData
        /// <summary>
        /// The setter only writes: it pushes the value onto every subcontour present at that
        /// moment, and subcontours added later do not receive it.
        /// </summary>
        public object AdditionalData
        {
            set
            {
                foreach (Contour subcontour in SubContours)
                {
                    subcontour.AdditionalData = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Clip operation within two contours
        /// </summary>
        /// <param name="contour1"></param>
        /// <param name="contour2"></param>
        /// <param name="function"></param>
        /// <returns></returns>
        public static Contours Clip(Contour contour1, Contour contour2, ClipType function)
        {
            // Both inputs are added as closed paths and filled with the nonzero rule, so areas
            // covered more than once by the same input still count as filled; each output path
            // becomes one subcontour.
            var clip = new Clipper(0);
            clip.AddPath(contour1.Points, PolyType.ptSubject, true);
            clip.AddPath(contour2.Points, PolyType.ptClip, true);

            var result = new List<List<IntPoint>>();
            clip.Execute(function, result, PolyFillType.pftNonZero, PolyFillType.pftNonZero);

            return new Contours(result);
        }

        /// <summary>
        /// Clip operation within main "contour1" and another one "contour2"
        /// </summary>
        /// <param name="contour1"></param>
        /// <param name="contour2"></param>
        /// <param name="function"></param>
        /// <returns></returns>
        public static Contours Clip(Contours contour1, Contour contour2, ClipType function)
        {
            var clip = new Clipper(0);
            // AsList hands over the live point lists of every subcontour, so all of them together
            // act as the subject.
            clip.AddPaths(contour1.AsList(), PolyType.ptSubject, true);
            clip.AddPath(contour2.Points, PolyType.ptClip, true);

            var result = new List<List<IntPoint>>();
            clip.Execute(function, result, PolyFillType.pftNonZero, PolyFillType.pftNonZero);

            return new Contours(result);
        }

        public static Contours Clip(Contours contour1, Contours contour2, ClipType function)
        {
            var clip = new Clipper(0);
            clip.AddPaths(contour1.AsList(), PolyType.ptSubject, true);
            clip.AddPaths(contour2.AsList(), PolyType.ptClip, true);

            var result = new List<List<IntPoint>>();
            clip.Execute(function, result, PolyFillType.pftNonZero, PolyFillType.pftNonZero);

            return new Contours(result);
        }

        /// <summary>
        /// Is Empty area or line
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // With no subcontours at all, the loop never runs and the region counts as empty.
            foreach (Contour contour in SubContours)
            {
                if (!contour.IsEmpty())
                {
                    return false;
                }
            }

            return true;
        }

        public List<ContourBBox> GetBBoxes()
        {
            // A subcontour whose GetBBox returns null is skipped, so the result can have fewer
            // boxes than there are subcontours.
            var boxes = new List<ContourBBox>(SubContours.Count);
            foreach (Contour contour in SubContours)
            {
                var bbox = contour.GetBBox();
                if (null != bbox)
                {
                    boxes.Add(bbox);
                }
            }

            return boxes;
        }

        /// <summary>
        /// Is Contour has some edge with this coordinates
        /// </summary>
        /// <param name="pnt1"></param>
        /// <param name="pnt2"></param>
        /// <returns></returns>
        public bool IsContacts(IntPoint pnt1, IntPoint pnt2)
        {
            // Returns true as soon as any one subcontour reports contact, and false when there are
            // no subcontours.
            foreach (Contour contour in SubContours)
            {
                if (contour.IsContacts(pnt1, pnt2))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Is Contour has some point with this coordinates
        /// </summary>
        /// <param name="pnt"></param>
        /// <returns></returns>
        public bool IsContacts(IntPoint pnt)
        {
            foreach (Contour contour in SubContours)
            {
                if (contour.IsContacts(pnt))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Constructor Contours
        /// </summary>
        public Contours()
        {
            SubContours = new List<Contour>();
        }

        public Contours(List<Contour> subContours)
        {
            // the contract is to copy subContours
            SubContours = new List<Contour>(subContours);
        }

        /// <summary>
        /// Constructor Contours from other type
        /// </summary>
        /// <param name="fromShape"></param>
        public Contours(GeometricShape fromShape)
        {
            // Every point from every piece goes into this single contour, in the order the pieces
            // come, so the result always has exactly one subcontour.
            SubContours = new List<Contour>();

            var mainContour = new Contour();
            SubContours.Add(mainContour);

            // Only one level of Complex is unpacked; a Complex child, or any shape type without a
            // case below, adds no points.
            var shapes = fromShape.ShapeType == GeometricShapeType.Complex
                ? ((ComplexShape)fromShape).Shapes
                : new[] { fromShape };

            foreach (var shape in shapes)
            {
                switch (shape.ShapeType)
                {
                    case GeometricShapeType.Polyline:
                        foreach (var point in ((PolylineShape)shape).Points)
                        {
                            // The cast truncates toward zero, so 2.9 and -2.9 become 2 and -2.
                            mainContour.TryToAddPoint(new IntPoint((long)point.X, (long)point.Y));
                        }
                        break;

                    case GeometricShapeType.Arc:
                        var arcShape = (ArcShape)shape;
                        var walkAngle = arcShape.WalkAngle;
                        // The number of segments grows with the absolute sweep times the radius
                        // and is never below 2; the added 0.001 keeps a product such as 2.9995
                        // from truncating to 2. For a small arc the count stays at 2, and the loop
                        // then samples the start, middle and end angles.
                        int walkPointCount = Math.Max(2, (int)(0.001 + Math.Abs(walkAngle) * arcShape.Radius * 1.1111111111111111e-07));
                        walkAngle = walkAngle / walkPointCount;
                        // Because the bound uses <=, both endpoints are included, giving
                        // walkPointCount + 1 points.
                        for (int pointIndex = 0; pointIndex <= walkPointCount; pointIndex++)
                        {
                            var point = arcShape.Evaluate(arcShape.StartAngle + walkAngle * pointIndex);
                            mainContour.TryToAddPoint(new IntPoint((long)point.X, (long)point.Y));
                        }
                        break;

                    case GeometricShapeType.Circle:
                        // The outline helpers for circles, ellipses, elliptical arcs and B-splines
                        // come from the statically imported BoardGeometryService.
                        foreach (var point in GetCircleOutlinePoints((CircleShape)shape))
                        {
                            mainContour.TryToAddPoint(new IntPoint((long)point.X, (long)point.Y));
                        }
                        break;

                    case GeometricShapeType.Ellipse:
                        foreach (var point in GetEllipseOutlinePoints((EllipseShape)shape))
                        {
                            mainContour.TryToAddPoint(new IntPoint((long)point.X, (long)point.Y));
                        }
                        break;

                    case GeometricShapeType.EllipticalArc:
                        foreach (var point in GetEllipticalArcOutlinePoints((EllipticalArcShape)shape))
                        {
                            mainContour.TryToAddPoint(new IntPoint((long)point.X, (long)point.Y));
                        }
                        break;

                    case GeometricShapeType.BSpline:
                        foreach (var point in GetBSplineOutlinePoints((BSplineShape)shape))
                        {
                            mainContour.TryToAddPoint(new IntPoint((long)point.X, (long)point.Y));
                        }
                        break;
                }
            }
        }

        public Contours(List<List<IntPoint>> fromList)
        {
            SubContours = new List<Contour>(fromList.Count);
            foreach (List<IntPoint> subContour in fromList)
            {
                // The path list from the caller becomes Points as is, without a copy, so Clipper
                // result lists end up owned by these contours.
                var contour = new Contour()
                {
                    Points = subContour
                };
                SubContours.Add(contour);
            }
        }
        #region Convert to shapes

        public List<GeometricShape> ToShapes()
        {
            // The list has one shape per subcontour, in the same order.
            var shapes = new List<GeometricShape>(SubContours.Count);
            foreach (Contour subContour in SubContours)
            {
                shapes.Add(subContour.ToShape());
            }

            return shapes;
        }
        #endregion

        #region Points inside of contour
        /// <summary>
        /// Return is point inside of contour or not
        /// </summary>
        /// <param name="checkPointX"></param>
        /// <param name="checkPointY"></param>
        /// <returns></returns>
        public bool IsPointInside(int checkPointX, int checkPointY)
        {
            return IsPointInside(new IntPoint(checkPointX, checkPointY));
        }

        /// <summary>
        /// Return is point inside of contour or not
        /// </summary>
        /// <param name="checkPoint"></param>
        /// <returns></returns>
        public bool IsPointInside(IntPoint checkPoint)
        {
            // !!! is not so fast
            int markerCounter = 0;
            // Even-odd parity: inside 1 subcontour gives true, inside an outline and its hole (2)
            // gives false, and inside an island within that hole (3) gives true again.
            foreach (var contour in SubContours)
            {
                if (contour.IsPointInside(checkPoint))
                {
                    ++markerCounter;
                }
            }

            bool result = 1 == (markerCounter % 2);
            return result;                        
        }

        /// <summary>
        /// Returns some point inside of contour
        /// </summary>
        /// <param name="offset">offset in points, if offset is negative, it need to look for point on negative side</param>
        /// <returns>point inside or NULL</returns>
        public IntPoint? GetInnerPoint(double offset = 10000)
        {
            foreach (Contour subContour in this.SubContours)
            {
                // Subcontours are tried in order, and any with null Points or fewer than 2 points
                // is skipped.
                if (subContour.Points != null && 2 <= subContour.Points.Count)
                {
                    // check first the most long edge
                    int contourEdgeNumber = subContour.GetEdgesSortedByLength()[0];
                    // The edge runs from point k to point k + 1 modulo the count, so the last
                    // point's edge wraps back to the first point.
                    int nextContourEdgeNumber = (1 + contourEdgeNumber) % subContour.Points.Count;
                    IntPoint edge = subContour.Points[nextContourEdgeNumber] - subContour.Points[contourEdgeNumber];
                    IntPoint middlePoint = subContour.Points[contourEdgeNumber] + edge * 0.5f;
                    // The vector (-dy, dx) is the edge turned by 90 degrees. Dividing it by the
                    // edge length and multiplying by offset puts the probe offset units from the
                    // midpoint. For an edge (100, 0) of length 100 and offset 10000, the probe is
                    // the midpoint plus (0, 10000).
                    long normalDirX = -edge.Y;
                    long normalDirY = edge.X;
                    double edgeLengthRev = 1.0f / edge.Length();

                    // check right side of edge
                    IntPoint rightPoint = middlePoint + new IntPoint(
                        Math.Round(edgeLengthRev * offset * normalDirX),
                        Math.Round(edgeLengthRev * offset * normalDirY));
                    
                    // The probe is checked against the whole region and not just this subcontour,
                    // so holes held in other subcontours are respected.
                    if (this.IsPointInside(rightPoint))
                    {
                        return rightPoint;
                    }

                    // check left side of edge
                    offset = -offset;
                    {
                        IntPoint leftPoint = middlePoint + new IntPoint(
                            Math.Round(edgeLengthRev * offset * normalDirX),
                            Math.Round(edgeLengthRev * offset * normalDirY));

                        if (this.IsPointInside(leftPoint))
                        {
                            return leftPoint;
                        }
                    }
                }
            }

            // Null is reached when no subcontour has at least 2 points or when no probe lands
            // inside the region.
            return null;
        }

        /// <summary>
        /// Removes internal lines
        /// For example, AsList gives next list of points (0,0), (1,0), (1,1), (1,2), (1,3), (2,3), (0,0)
        /// After processing it will be - (0,0), (1,0), (1,3), (2,3), (0,0)
        /// </summary>
        public void RemoveZeroLines()
        {
            foreach (var contour in this.SubContours)
            {
                contour.RemoveZeroLines();
            }
        }

        #endregion
        public void Add(Contours contours)
        {
            // The other region's Contour objects are appended by reference, so both regions now
            // share them.
            SubContours.AddRange(contours.SubContours);
        }

        public double GetPerimeter()
        {
            double result = 0;
            foreach (Contour subContour in SubContours)
            {
                result += subContour.GetPerimeter();
            }

            return result;
        }

        public List<List<IntPoint>> AsList()
        {
            // The returned inner lists are the contours' own Points lists and not copies, and the
            // Clip methods pass them to Clipper directly.
            var points = new List<List<IntPoint>>();
            foreach (Contour contour in SubContours)
            {
                points.Add(contour.Points);
            }

            return points;
        }

        public bool IsRect()
        {
            // Only a region made of exactly one subcontour can count as a rectangle.
            if (1 != SubContours.Count)
            {
                return false;
            }

            return SubContours[0].IsRect();
        }

        public bool IsEquals(Contours equalsTo)
        {
            if (SubContours == null && equalsTo.SubContours == null)
            {
                return true;
            }

            if (SubContours == null || equalsTo.SubContours == null)
            {
                return false;
            }

            if (SubContours.Count != equalsTo.SubContours.Count)
            {
                return false;
            }

            if (0 == SubContours.Count)
            {
                return true;
            }

            // Matching ignores order, and each matched contour is removed so it cannot pair twice.
            // For example, {A, A} against {A, B}: the first A takes A, and the second A then finds
            // only B, so the result is false.
            List<Contour> unverifiedSubContours = new List<Contour>(equalsTo.SubContours);

            foreach (Contour subContour in SubContours)
            {
                int equalsIndex = subContour.FindEqualsContour(unverifiedSubContours);
                if (-1 == equalsIndex)
                {
                    return false;
                }
                unverifiedSubContours.RemoveAt(equalsIndex);
            }

            return true;
        }

        #region Make contour inflated copy
        /// <summary>
        /// Returns the subcontours of the current instance are inflated. Angular edges are not changed and new additional points are not added.
        /// </summary>
        /// <param name="extendSize"></param>
        /// <returns></returns>
        public Contours GetInflatedCopy(double extendSize)
        {
            var contours = new Contours();
            // Each subcontour is inflated on its own, and overlapping results are not merged.
            foreach (var contour in SubContours)
            {
                contours.SubContours.Add(contour.GetInflatedCopy(extendSize));
            }

            return contours;
        }

        /// <summary>
        /// Returns the subcontours of the current instance are inflated. New additional 90 degree edges are added if it is necessary to preserve the shape.
        /// </summary>
        /// <param name="extendSize"></param>
        /// <returns></returns>
        public Contours GetSquareInflatedCopy(double extendSize)
        {
            var contours = new Contours();
            foreach (var contour in SubContours)
            {
                contours.SubContours.Add(contour.GetSquareInflatedCopy(extendSize));
            }

            return contours;
        }
        #endregion
    }
}
