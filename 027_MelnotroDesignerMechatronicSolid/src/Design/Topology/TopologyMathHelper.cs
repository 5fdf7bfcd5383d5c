/*
 * Geometry helpers that split a board outline along bending lines into pieces, order those pieces
 * outward from a locked region, and match shared edges and split lines between regions.
 * SplitOutline clips the outline with Contours and links each bending contour to a BendingInfo
 * carrying a fixed point. ExtractLines, SplitShapeToPrimitives and RemoveSplitlinesFromShape break
 * shapes into two-point segments, which FindCommonLines, FindNeareshShape and FindNextShape then
 * compare by endpoint distance. FindCommonEdges reads SolidWorks sketch regions into
 * CommonEdgesInfo records, which FindSplitlineCommonEdgesInfo matches to a split line. Coordinates
 * are integer board units, and most distance comparisons use squared lengths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using ClipperLib;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Melnotro.Designer.Mechatronic.Plugin.Common;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design.Topology
{
    public static class TopologyMathHelper
    {
        /// <summary>
        /// Stored in a bending contour's AdditionalData; SplitOutline fills FixedPoint while
        /// ordering contours, and it stays at the default point if the contour is never reached by
        /// contact.
        /// </summary>
        public class BendingInfo
        {
            public BendingLine BendingLine { get; set; }
            public BoardPoint FixedPoint { get; set; }
        }

        /// <summary>
        /// Returns all outline pieces and bending-line contours as one list, ordered by contact
        /// distance from the largest piece under a locked region and then reversed, so that piece
        /// ends up last.
        /// </summary>
        public static List<Contour> SplitOutline(BoardDesignData boardDesignData, List<MultiregionHelper.RegionObjectInfo> regionObjects, IErrorHandlingService errorHandlingService)
        {
            var baseContours = new Contours(boardDesignData.BoardOutline);
            var additionalContours = new Contours();

            if (boardDesignData.BoardBendingLines != null)
            {
                foreach (var bendingLine in boardDesignData.BoardBendingLines)
                {
                    // A contour whose Points is null is logged and dropped, so that bending line
                    // gets no contour and no BendingInfo.
                    var bendingLineContour = new Contour(bendingLine, baseContours);
                    if (bendingLineContour.Points == null)
                    {

                        errorHandlingService.LogError("Can not create bending line", null, status: LogEntry.Status.Error);
                    }
                    else
                    {
                        bendingLineContour.AdditionalData = new BendingInfo { BendingLine = bendingLine, FixedPoint = new BoardPoint() };
                        additionalContours.SubContours.Add(bendingLineContour);
                    }
                }
            }

            // Subtracting every bending contour from the outline separates the board into the
            // pieces lying between the bends.
            var finalContours = Contours.Clip(baseContours, additionalContours, ClipType.ctDifference);


            //Определяем самый длинный регион, у которого Is Locked = true
            Contour longestLockedContour = null;
            // Each piece is scored by the perimeter of its intersection with the locked region's
            // contour, and the highest score wins; a piece with no overlap scores 0 and is never
            // chosen.
            var longestLockedLength = 0.0;
            foreach (var regionObj in regionObjects)
            {
                if (regionObj.BoardRegion.IsLocked3d)
                {
                    var regionContour = regionObj.RegionContour;
                    foreach (var baseContour in finalContours.SubContours)
                    {
                        double perim = Contours.Clip(baseContour, regionContour, ClipType.ctIntersection).GetPerimeter();
                        if (longestLockedLength < perim)
                        {
                            longestLockedLength = perim;
                            longestLockedContour = baseContour;
                        }
                    }
                    // Only the first region with IsLocked3d set is measured; later locked regions
                    // are ignored.
                    break;
                }
            }

            if (longestLockedContour == null)
            {
                errorHandlingService.LogError("Can not find locked contour", null, status: LogEntry.Status.Error);
                // Without a locked piece, the first bending-line contour becomes the starting
                // element instead.
                longestLockedContour = additionalContours.SubContours.First();
            }

            Contours unsortedContours = new Contours();

            unsortedContours.Add(finalContours);
            unsortedContours.Add(additionalContours);
            unsortedContours.SubContours.Remove(longestLockedContour); // Самый длинный деталь у нас первый.

            unsortedContours.RemoveZeroLines();

            // Ordering is done in layers: each pass collects every unsorted contour that touches
            // any contour of the previous layer, so pieces and bends alternate outward from the
            // start.
            var sortedContours = new List<Contour> { longestLockedContour };
            var lastContours = sortedContours;
            while (unsortedContours.SubContours.Count > 0)
            {
                var lastTmp = new List<Contour>();

                foreach (var lastItem in lastContours)
                    foreach (var unsortedItem in unsortedContours.SubContours)
                    {
                        BoardPoint pnt;
                        // The Contains check keeps a contour from being added twice when it
                        // touches several items of the previous layer.
                        if (!lastTmp.Contains(unsortedItem) && lastItem.IsContacts(unsortedItem, out pnt))
                        {
                            if (unsortedItem.AdditionalData != null)
                            {
                                var di = (unsortedItem.AdditionalData as BendingInfo);
                                // The fixed point lies 1/20 of the way from the contact point
                                // toward the bending line's midpoint, with integer division.
                                // Example: contact (0,0) and a line from (0,0) to (400,0) give a
                                // midpoint of (200,0), so x = (0 + 200) / 20 = 10 and the point is
                                // (10,0). The 19L multiplier makes the arithmetic run in long
                                // before the result is cast back to int.
                                long x = (19L * pnt.X + (di.BendingLine.StartPoint.X + di.BendingLine.EndPoint.X) / 2) / 20;
                                long y = (19L * pnt.Y + (di.BendingLine.StartPoint.Y + di.BendingLine.EndPoint.Y) / 2) / 20;
                                di.FixedPoint = new BoardPoint((int)x, (int)y, 0);
                            }

                            lastTmp.Add(unsortedItem);
                        }
                    }

                // If nothing touches the last layer, all remaining contours form one final layer;
                // without this the while loop would never end.
                if (lastTmp.Count == 0)
                {
                    lastTmp = new List<Contour>(unsortedContours.SubContours);
                }

                foreach (var unsortedItem in lastTmp)
                {
                    unsortedContours.SubContours.Remove(unsortedItem);
                }

                lastContours = lastTmp;
                sortedContours.AddRange(lastTmp);
            }

            sortedContours.Reverse(); //Надо что бы по часовой стрелке шло.

            return sortedContours;
        }

        /// <summary>
        /// Only direct polyline members contribute lines, one per consecutive point pair; other
        /// shape types, including nested complex shapes, add nothing.
        /// </summary>
        public static List<BoardLine> ExtractLines(GeometricShape fromShape)
        {
            var ret = new List<BoardLine>();
            ComplexShape shapesSet;
            if (fromShape.ShapeType == GeometricShapeType.ComplexShape)
            {
                shapesSet = (ComplexShape)fromShape;
            }
            else
            {
                shapesSet = new ComplexShape { Shapes = new[] { fromShape } };
            }

            foreach (var shape in shapesSet.Shapes)
            {
                var type = shape.ShapeType;
                if (type == GeometricShapeType.Polyline)
                {
                    var polyline = (PolylineShape)shape;
                    for (var i = 1; i < polyline.Points.Length; i++)
                    {
                        var line = new BoardLine(polyline.Points[i - 1], polyline.Points[i]);
                        ret.Add(line);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Найти общий отрезок двух фигур, если такой имеется.
        /// Найденный отрезок нужен, что бы нарисовать на нем точку перегиба при генерации контура платы.
        /// </summary>
        /// <param name="minLengthPCBCoords">Минимальная длина линии, по которой сгибата.</param>
        public static BoardLine FindCommonLines(List<BoardLine> linesA, List<BoardLine> linesB, int minLengthPCBCoords)
        {
            // Both the limit and the candidate lengths are squared, so no square root is needed.
            // The cast to long happens before multiplying, so a limit such as 50000 squares to
            // 2.5e9 without int overflow.
            var minLDistance = (long)minLengthPCBCoords * (long)minLengthPCBCoords;

            long maxLength = 0;
            BoardLine commonLine = null;
            foreach (var a in linesA)
            {
                foreach (var b in linesB)
                {
                    // A shared segment must be walked in opposite directions by the two lists: a's
                    // start meets b's end and a's end meets b's start, each within 2 units.
                    if (a.StartPoint.IsCloseTo(b.EndPoint, 2))
                    {
                        if (a.EndPoint.IsCloseTo(b.StartPoint, 2))
                        {
                            long len0 = (a.StartPoint.X - a.EndPoint.X);
                            long len1 = (a.StartPoint.Y - a.EndPoint.Y);
                            var len = len0 * len0 + len1 * len1;
                            if (maxLength < len)
                            {
                                maxLength = len;
                                commonLine = a;
                            }
                        }
                    }
                }
            }

            // Returns null when there is no match at all, since maxLength stays 0, or when the
            // longest match is shorter than the minimum length.
            if (maxLength < minLDistance)
            {
                return null;
            }

            return commonLine;
        }


        /// <summary>
        /// Recursively flattens complex shapes, turns each polyline of n points into n-1 two-point
        /// polylines, and passes all other shape types through unchanged.
        /// </summary>
        public static List<GeometricShape> SplitShapeToPrimitives(IEnumerable<GeometricShape> sourceShapes)
        {
            var acc = new List<GeometricShape>();

            foreach (var sourceShape in sourceShapes)
            {
                var shapeType = sourceShape.ShapeType;
                switch (shapeType)
                {
                    case GeometricShapeType.ComplexShape:
                        acc.AddRange(SplitShapeToPrimitives((sourceShape as ComplexShape).Shapes));
                        break;
                    case GeometricShapeType.Polyline:
                        {
                            var polyline = sourceShape as PolylineShape;
                            // A polyline with fewer than two points yields no segments.
                            for (int i = 1; i < polyline.Points.Length; i++)
                            {
                                PolylineShape trimmedShape = new PolylineShape { Points = new[] { polyline.Points[i - 1], polyline.Points[i] } };
                                acc.Add(trimmedShape);
                            }
                        }
                        break;
                    default:
                        acc.Add(sourceShape);
                        break;

                }
            }
            return acc;
        }

        /// <summary>
        /// Scores each polyline by the summed distances of its endpoints to the split line's
        /// endpoints, trying both orientations, and returns the lowest score. Non-polylines are
        /// skipped, and null is returned if there are none; on a tie the first shape found is kept.
        /// </summary>
        public static GeometricShape FindNeareshShape(IEnumerable<GeometricShape> shapes, SplitLine splitLine)
        {
            double closestLineLenght = double.MaxValue;
            GeometricShape closestShape = null;

            foreach (var shape in shapes)
            {
                if (GeometricShapeType.Polyline == shape.ShapeType)
                {
                    double dx1 = shape.GetStartPoint().X - splitLine.StartPoint.X;
                    double dy1 = shape.GetStartPoint().Y - splitLine.StartPoint.Y;

                    double dx2 = shape.GetEndPoint().X - splitLine.EndPoint.X;
                    double dy2 = shape.GetEndPoint().Y - splitLine.EndPoint.Y;


                    var len1 = Math.Sqrt(dx1 * dx1 + dy1 * dy1) + Math.Sqrt(dx2 * dx2 + dy2 * dy2);

                    double dx3 = shape.GetStartPoint().X - splitLine.EndPoint.X;
                    double dy3 = shape.GetStartPoint().Y - splitLine.EndPoint.Y;

                    double dx4 = shape.GetEndPoint().X - splitLine.StartPoint.X;
                    double dy4 = shape.GetEndPoint().Y - splitLine.StartPoint.Y;

                    var len2 = Math.Sqrt(dx3 * dx3 + dy3 * dy3) + Math.Sqrt(dx4 * dx4 + dy4 * dy4);

                    // Taking the smaller sum makes the match independent of the direction in which
                    // either line was drawn.
                    var shapeDistance = Math.Min(len1, len2);
                    if (closestLineLenght > shapeDistance)
                    {
                        closestLineLenght = shapeDistance;
                        closestShape = shape;
                    }
                }
            }

            return closestShape;
        }


        /// <summary>
        /// Flattens the shape into primitives and returns those that are not a split line. A
        /// segment is dropped when both endpoints lie within the epsilon of a split line's
        /// endpoints in either direction; non-polyline primitives are always kept.
        /// </summary>
        public static List<GeometricShape> RemoveSplitlinesFromShape(GeometricShape sourceShape, List<SplitLine> splitLines, int splitLinesAlignmentEpsilon)
        {
            var ret = new List<GeometricShape>();

            var sourceSingletonList = new List<GeometricShape>();
            sourceSingletonList.Add(sourceShape);

            var separatedShapes = SplitShapeToPrimitives(sourceSingletonList);
            foreach (var shape in separatedShapes)
            {
                if (GeometricShapeType.Polyline != shape.ShapeType)
                {
                    ret.Add(shape);
                    continue;
                }
                var lineShape = shape as PolylineShape;
                var sp = lineShape.Points[0];
                var ep = lineShape.Points[1];
                bool isMatched = false;

                foreach (var splitLine in splitLines)
                {
                    if (sp.IsCloseTo(splitLine.StartPoint, splitLinesAlignmentEpsilon) && ep.IsCloseTo(splitLine.EndPoint, splitLinesAlignmentEpsilon))
                    {
                        isMatched = true;
                        break;
                    }
                    if (sp.IsCloseTo(splitLine.EndPoint, splitLinesAlignmentEpsilon) && ep.IsCloseTo(splitLine.StartPoint, splitLinesAlignmentEpsilon))
                    {
                        isMatched = true;
                        break;
                    }

                }
                if (!isMatched)
                {
                    ret.Add(shape);
                }
            }
            return ret;
        }

        /// <summary>
        /// Picks the shape whose start or end lies nearest to lastPoint. reversed is true when the
        /// end is nearer, meaning the shape should be walked backward to continue the chain.
        /// </summary>
        public static GeometricShape FindNextShape(
            BoardPoint lastPoint, 
            Dictionary<GeometricShape, Edge> shapes, 
            out bool reversed)
        {
            GeometricShape nextShape = null;
            long nextShapeDistance = long.MaxValue;
            reversed = false;

            foreach (var shape in shapes.Keys)
            {
                var startPoint = shape.GetStartPoint();
                var endPoint = shape.GetEndPoint();

                long dx1 = lastPoint.X - startPoint.X;
                long dy1 = lastPoint.Y - startPoint.Y;
                var distance1 = dx1 * dx1 + dy1 * dy1;
                // The strict comparison keeps the earlier candidate on ties, so a shape's start
                // wins over an equally near end.
                if (nextShapeDistance > distance1)
                {
                    nextShapeDistance = distance1;
                    reversed = false;
                    nextShape = shape;
                }

                long dx2 = lastPoint.X - endPoint.X;
                long dy2 = lastPoint.Y - endPoint.Y;
                var distance2 = dx2 * dx2 + dy2 * dy2;
                if (nextShapeDistance > distance2)
                {
                    nextShapeDistance = distance2;
                    reversed = true;
                    nextShape = shape;
                }
            }

            // Squared distances are compared, so this limit is 20 units: a nearest endpoint 21
            // units away (441 > 400) makes the result null.
            if (nextShapeDistance > 20 * 20)
            {
                return null;
            }

            return nextShape;
        }

        /// <summary>
        /// Squared Euclidean distance, used only for ranking, where no square root is needed.
        /// </summary>
        private static long LengthSqr(BoardPoint pointa, BoardPoint pointb)
        {
            long dx = (pointa.X - pointb.X);
            long dy = (pointa.Y - pointb.Y);

            return dx * dx + dy * dy;
        }

        /// <summary>
        /// Scores each common edge by the summed squared endpoint distances to the split line, in
        /// direct and swapped pairing, and keeps the lowest. reverted reports whether the swapped
        /// pairing matched best; the result is null if commonEdges is empty.
        /// </summary>
        public static CommonEdgesInfo FindSplitlineCommonEdgesInfo(SplitLine splitLine, List<CommonEdgesInfo> commonEdges, out bool reverted)
        {
            reverted = false;
            CommonEdgesInfo commonEdgesInfoToMacth = null;
            long commonEdgeInfoDistance = long.MaxValue;
            foreach (var ce in commonEdges)
            {
                var ds = (
                              LengthSqr(splitLine.StartPoint, ce.CommonLine.StartPoint)
                              +
                              LengthSqr(splitLine.EndPoint, ce.CommonLine.EndPoint)
                         );

                var dsRev = (
                              LengthSqr(splitLine.StartPoint, ce.CommonLine.EndPoint)
                              +
                              LengthSqr(splitLine.EndPoint, ce.CommonLine.StartPoint)
                         );

                if (commonEdgeInfoDistance > ds)
                {
                    commonEdgeInfoDistance = ds;
                    commonEdgesInfoToMacth = ce;
                    reverted = false;
                }

                if (commonEdgeInfoDistance > dsRev)
                {
                    commonEdgeInfoDistance = dsRev;
                    commonEdgesInfoToMacth = ce;
                    reverted = true;
                }
            }

            return commonEdgesInfoToMacth;
        }

        /// <summary>
        /// Returns the first split line that names the region on either side, comparing names
        /// exactly, or null if none does.
        /// </summary>
        public static SplitLine FindRegionSplitline(BoardRegion boardRegion, List<SplitLine> splitLines)
        {
            foreach (var splitLine in splitLines)
            {
                if (splitLine.LeftRegionName == boardRegion.Name)
                {
                    return splitLine;
                }

                if (splitLine.RightRegionName == boardRegion.Name)
                {
                    return splitLine;
                }
            }

            return null;
        }

        /// <summary>
        /// Describes one pair of sketch regions and the segment they share; CommonLine is taken
        /// from LeftRegion's line list, in that region's orientation.
        /// </summary>
        public class CommonEdgesInfo
        {
            public SketchRegion LeftRegion { get; set; }

            public SketchRegion RightRegion { get; set; }

            public BoardLine CommonLine { get; set; }
        }

        /// <summary>
        /// Treats pairs as unordered, so (a,b) and (b,a) count as the same pair; regions are
        /// compared with ==.
        /// </summary>
        private static bool HasPair(List<Tuple<SketchRegion, SketchRegion>> pairs, SketchRegion itema, SketchRegion itemb)
        {
            foreach (var pair in pairs)
            {
                if ((pair.Item1 == itema) && (pair.Item2 == itemb))
                    return true;

                if ((pair.Item1 == itemb) && (pair.Item2 == itema))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Every element of sketchRegions must be a SketchRegion, or the cast in the foreach
        /// throws. The method returns at most one shared edge per unordered region pair.
        /// </summary>
        public static List<CommonEdgesInfo> FindCommonEdges(object[] sketchRegions)
        {
            var polylinesPerSketchRegion = new Dictionary<SketchRegion, List<BoardLine>>();

            // заполняем polylinesPerSketchRegion
            foreach (SketchRegion sketchRegion in sketchRegions)
            {
                polylinesPerSketchRegion.Add(sketchRegion, new List<BoardLine>());

                // Only the region's first loop is read, so edges of any other loops do not take
                // part in matching.
                Loop2 loop = sketchRegion.GetFirstLoop();
                Face2 regionFace = loop.GetFace();
                var edges = loop.EnumEdges();
                int edgesTake = 0;

                while (true)
                {
                    Edge edge;
                    // Edges are fetched one at a time, and a fetched count of 0 marks the end of
                    // the enumeration.
                    edges.Next(1, out edge, ref edgesTake);

                    if (edgesTake == 0)
                    {
                        break;
                    }

                    Curve curve = edge.GetCurve();
                    if (curve != null)
                    {
                        if (curve.IsLine())
                        {
                            Vertex edgeStart = edge.GetStartVertex();
                            double[] pStart = (double[])edgeStart.GetPoint();
                            // Vertex x and y are converted to board units, and z is discarded by
                            // setting it to 0.
                            var mPntStart = new BoardPoint(SwUnitConverter.SwToPcb(pStart[0]), SwUnitConverter.SwToPcb(pStart[1]), 0);

                            Vertex edgeEnd = edge.GetEndVertex();
                            double[] pEnd = (double[])edgeEnd.GetPoint();
                            var mPntEnd = new BoardPoint(SwUnitConverter.SwToPcb(pEnd[0]), SwUnitConverter.SwToPcb(pEnd[1]), 0);

                            // The segment is flipped when the edge runs against the face's sense,
                            // so each region's segments follow the face's orientation.
                            var lineEdge = edge.EdgeInFaceSense(regionFace)
                                ? new BoardLine(mPntStart, mPntEnd)
                                : new BoardLine(mPntEnd, mPntStart);

                            polylinesPerSketchRegion[sketchRegion].Add(lineEdge);
                        }

                    }

                }
            }

            // Найти общий отрезок 
            var commonEdges = new List<CommonEdgesInfo>();

            var pairs = new List<Tuple<SketchRegion, SketchRegion>>();
            foreach (var polylinesListA in polylinesPerSketchRegion.Keys)
            {
                var polyline = polylinesPerSketchRegion[polylinesListA];
                foreach (var polylinesListB in polylinesPerSketchRegion.Keys)
                {
                    if (polylinesListA != polylinesListB)
                    {
                        // Recording the pair before comparing ensures the reverse pair (B,A) is
                        // skipped later.
                        if (!HasPair(pairs, polylinesListA, polylinesListB))
                        {
                            pairs.Add(new Tuple<SketchRegion, SketchRegion>(polylinesListA, polylinesListB));
                            CommonEdgesInfo commonEdgeInfo = null;

                            long maxLength = 0;
                            var polylinesB = polylinesPerSketchRegion[polylinesListB];

                            foreach (var a in polyline)
                            {
                                long len0 = (a.StartPoint.X - a.EndPoint.X);
                                long len1 = (a.StartPoint.Y - a.EndPoint.Y);
                                var len = len0 * len0 + len1 * len1;

                                // Segments shorter than the best match so far are skipped before
                                // the inner scan; because of <=, an equal-length later match
                                // replaces the earlier one.
                                if (maxLength <= len)
                                {
                                    foreach (var b in polylinesB)
                                    {
                                        // A match allows 20 units at each endpoint, in either
                                        // direction, which is a much looser tolerance than the 2
                                        // used by FindCommonLines.
                                        if
                                        (
                                            (
                                                a.StartPoint.IsCloseTo(b.StartPoint, 20) &&
                                                a.EndPoint.IsCloseTo(b.EndPoint, 20)
                                            )
                                            ||
                                            (
                                                a.StartPoint.IsCloseTo(b.EndPoint, 20) &&
                                                a.EndPoint.IsCloseTo(b.StartPoint, 20)
                                            )
                                        )
                                        {
                                            maxLength = len;

                                            commonEdgeInfo = new CommonEdgesInfo
                                            {
                                                CommonLine = a,
                                                LeftRegion = polylinesListA,
                                                RightRegion = polylinesListB
                                            };
                                            // One matching segment in B is enough for this
                                            // candidate a, so the inner loop stops.
                                            break;
                                        }
                                    }
                                }
                            }

                            if (commonEdgeInfo != null)
                            {
                                commonEdges.Add(commonEdgeInfo);
                            }
                        }
                    }
                }
            }
            return commonEdges;
        }

    }
}
