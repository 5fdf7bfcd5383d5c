/*
 * Turns SolidWorks sketch geometry into board-side shapes and hole records, converting coordinates
 * with SwUnitConverter.SwToPcb. The Board part picks the outline region of a board sketch, matches
 * contours to region loops by comparing their endpoint bounding boxes, and classifies each inner
 * contour as a circle, rectangle, slot or free cutout. A contour becomes a shape by walking its
 * edges vertex to vertex and converting each edge by curve type. Each piece is reversed where
 * needed so the pieces run head to tail, and ShapeUtils.JoinShapes joins them. The MechSketch part
 * runs the same walk on one contour of a sketch and also snaps split line end points to the
 * nearest sketch segment. Every method is static and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Linq;
using Newtonsoft.Json;
using System.Windows;
using System.ComponentModel;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// Recognizers return null when a contour does not fit their pattern. Sketches the code cannot
    /// describe raise InformationMessageException.
    /// </summary>
    internal class SwShapeFactory
    {
        #region Board

        /// <summary>
        /// With exactly one region, that region's single outer loop is the outline. Otherwise
        /// SelectBoardOutlineRegion picks the region that has inner loops, and its outer loop is
        /// converted through GetSketchShape. A sketch with zero regions also takes the multi-region
        /// path, where SelectBoardOutlineRegion throws because no region qualifies.
        /// </summary>
        public static GeometricShape GetBoardSketchShape(Sketch sketch)
        {
            object[] regions = (object[])sketch.GetSketchRegions();
            if (regions.Length != 1)
            {
                return MultiRegionBoardSketchShape((from r in regions
                                                    select new RegionDescription((SketchRegion)r)).ToArray());
            }
            return OneRegionBoardSketchShape(new RegionDescription((SketchRegion)regions[0]));
        }

        /// <summary>
        /// Sketch contours and region loops are separate objects, so the contour for the outline
        /// loop is found by equal endpoint bounds, within the ShapeBoundsHash tolerance. Returns
        /// null when no contour's bounds match the loop.
        /// </summary>
        public static SketchContour GetBoardSketchOuterContour(Sketch sketch)
        {
            object[] sketchRegions = (object[])sketch.GetSketchRegions();
            object[] contours = (object[])sketch.GetSketchContours();
            if (sketchRegions.Length == 1 && contours.Length == 1)
            {
                return (SketchContour)contours[0];
            }
            var outerRegion = SelectBoardOutlineRegion((from r in sketchRegions
                                                        select new RegionDescription((SketchRegion)r)).ToArray());

            ShapeBoundsHash outerBounds = GetBoundsFromEdges((object[])outerRegion.OuterLoop.GetEdges());
            // Every contour's bounds are computed afresh and compared with the outline loop's
            // bounds. The first equal one is returned.
            SketchContour outerContour = (SketchContour)contours
                    .FirstOrDefault(c => GetBoundsFromEdges((object[])((SketchContour)c).GetEdges()).Equals(outerBounds));
            return outerContour;
        }

        /// <summary>
        /// Each contour whose bounds equal one of the outline region's inner loops is classified
        /// through GetHoleInfoGeometry. A contour whose recognition returns null is dropped, which
        /// then trips the count check below.
        /// </summary>
        public static List<SwHoleGeometry> GetBoardSketchHoles(Sketch sketch)
        {
            // ToArray runs the lazy iterator once, so the region walk is not repeated for every
            // Contains check.
            var holesBounds = GetInternalLoopsBounds(sketch).ToArray();
            var contours = (object[])sketch.GetSketchContours();
            List<SwHoleGeometry> holesList = new List<SwHoleGeometry>();
            foreach(SketchContour c in contours)
            {
                ShapeBoundsHash contourBounds = GetBoundsFromEdges((object[])c.GetEdges());
                // Contains relies on ShapeBoundsHash.Equals, so a match means all four bounds
                // agree within 1e-8.
                if(holesBounds.Contains(contourBounds))
                {
                    SwHoleGeometry hole = GetHoleInfoGeometry(c);
                    if (hole != null)
                        holesList.Add(hole);
                }
            }
            // Every inner loop must yield one recognized hole. For example, three inner loops but
            // only two recognized geometries gives 3 != 2 and throws.
            if (holesBounds.Length != holesList.Count)
                throw new InformationMessageException("Can't parse internal contours at board outline sketch");
            return holesList;
        }

        /// <summary>
        /// Matches contours the same way as the list-returning overload, but sends every matched
        /// internal contour to cutouts through RecognizeCutout. Nothing is written to holes here,
        /// and no count check is made.
        /// </summary>
        public static void GetBoardSketchHoles(Sketch sketch, List<BoardHole> holes, List<BoardCutout> cutouts)
        {
            var holesBounds = GetInternalLoopsBounds(sketch).ToArray();
            var contours = (object[])sketch.GetSketchContours();
            foreach (SketchContour c in contours)
            {
                ShapeBoundsHash contourBounds = GetBoundsFromEdges((object[])c.GetEdges());
                if (holesBounds.Contains(contourBounds))
                {
                    var cutout = RecognizeCutout(c);
                    if (cutout != null)
                        cutouts.Add(cutout);
                }
            }
        }

        /// <summary>
        /// Takes every contour in the sketch with no region filtering, an outline included.
        /// Contours for which GetHoleInfoGeometry returns null are left out.
        /// </summary>
        public static List<SwHoleGeometry> GetSketchContoursAsHoles(Sketch sketch)
        {
            List<SwHoleGeometry> holes = new List<SwHoleGeometry>();
            var contours = (object[])sketch.GetSketchContours();
            foreach (SketchContour c in contours)
            {
                var points = (object[])c.GetEdges();
                var hole = GetHoleInfoGeometry(c);
                if (hole != null)
                {
                    holes.Add(hole);
                }
            }
            return holes;
        }

        /// <summary>
        /// Lazily yields the endpoint bounds of each non-outer loop of the outline region. A sketch
        /// with exactly one region yields nothing, so callers find no holes there.
        /// </summary>
        private static IEnumerable<ShapeBoundsHash> GetInternalLoopsBounds(Sketch sketch)
        {
            var regions = (object[])sketch.GetSketchRegions();
            if (regions.Length == 1)
                yield break;
            // Throws through SelectBoardOutlineRegion when the regions do not form one outline
            // plus hole regions.
            var outerRegion = SelectBoardOutlineRegion((from r in regions
                                                        select new RegionDescription((SketchRegion)r)).ToArray());
            // The loop list is walked with GetFirstLoop and GetNext until the cast to Loop2 gives
            // null.
            var l = outerRegion.Region.GetFirstLoop() as Loop2;
            while (l != null)
            {
                if (!l.IsOuter())
                {
                    dynamic edges = l.GetEdges();
                    ShapeBoundsHash shape = GetBoundsFromEdges(edges);
                    yield return shape;
                }

                l = l.GetNext() as Loop2;
            }
        }

        /// <summary>
        /// Builds an axis-aligned box from edge end points in sketch X and Y, ignoring Z. The box
        /// only serves as a key for matching contours to loops, so it must come out the same for
        /// the same edges; it need not be tight.
        /// </summary>
        private static ShapeBoundsHash GetBoundsFromEdges(object[] edges)
        {
            var bounds = new ShapeBoundsHash();
            foreach (Edge edge in edges)
            {
                var startVertex = (Vertex)edge.GetStartVertex();
                var endVertex = (Vertex)edge.GetEndVertex();
                // An edge with no vertices is closed, such as a full circle, so points at its
                // start, end and middle parameters are sampled instead. Entries 6 and 7 of
                // GetCurveParams2 are read as the start and end parameters.
                if (startVertex == null && endVertex == null)
                {
                    double[] parameters = (double[])edge.GetCurveParams2();
                    double startParam = parameters[6];
                    double endParam = parameters[7];
                    double[] p0 = edge.Evaluate2(startParam, 0);
                    double[] p1 = edge.Evaluate2(endParam, 0);
                    double[] p2 = edge.Evaluate2((startParam + endParam) / 2, 0);
                    bounds.AddValue(p0[0], p0[1]);
                    bounds.AddValue(p1[0], p1[1]);
                    bounds.AddValue(p2[0], p2[1]);
                }
                else
                {
                    // For edges with vertices, only the end points count, so an arc bulging beyond
                    // them does not widen the box. A loop and a contour built from the same edges
                    // still give equal boxes.
                    if (startVertex != null)
                    {
                        double[] p0 = (double[])startVertex.GetPoint();
                        bounds.AddValue(p0[0], p0[1]);
                    }
                    if (endVertex != null)
                    {
                        double[] p1 = (double[])endVertex.GetPoint();
                        bounds.AddValue(p1[0], p1[1]);
                    }
                }
            }
            return bounds;
        }

        /// <summary>
        /// A mutable bounding box compared by value with a tolerance. Its Equals is what array
        /// Contains and the contour match in GetBoardSketchOuterContour rely on.
        /// </summary>
        class ShapeBoundsHash
        {
            /// <summary>
            /// Per-coordinate tolerance for Equals, in sketch units.
            /// </summary>
            const double epsilon = 0.00000001;

            public double MinX { get; set; }
            public double MinY { get; set; }
            public double MaxX { get; set; }
            public double MaxY { get; set; }

            /// <summary>
            /// The box starts inverted, with min at double.MaxValue and max at double.MinValue, so
            /// the first AddValue sets all four bounds to that point. Two boxes that never received
            /// a point compare equal to each other.
            /// </summary>
            public ShapeBoundsHash()
            {
                MinX = double.MaxValue;
                MinY = double.MaxValue;
                MaxX = double.MinValue;
                MaxY = double.MinValue;
            }

            public override bool Equals(object obj)
            {
                var other = obj as ShapeBoundsHash;
                if (other == null)
                    return false;
                // All four bounds must each differ by less than epsilon. For example, MinX 0.010
                // and 0.0100000001 match, while 0.010 and 0.0101 do not.
                return Math.Abs(MinX - other.MinX) < epsilon &&
                       Math.Abs(MinY - other.MinY) < epsilon &&
                       Math.Abs(MaxX - other.MaxX) < epsilon &&
                       Math.Abs(MaxY - other.MaxY) < epsilon;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Widens the box to include (x, y). For example, a box spanning X 0..2 given x = 3
            /// becomes 0..3, and Y is handled the same way.
            /// </summary>
            public void AddValue(double x, double y)
            {
                MinX = MinX < x ? MinX : x;
                MinY = MinY < y ? MinY : y;
                MaxX = MaxX > x ? MaxX : x;
                MaxY = MaxY > y ? MaxY : y;
            }
        }

        /// <summary>
        /// Requires the region to have exactly one outer loop, whose edges are converted into one
        /// joined shape.
        /// </summary>
        private static GeometricShape OneRegionBoardSketchShape(RegionDescription region)
        {
            if (region.CountOuterLoops != 1)
                throw new InformationMessageException("Board sketch with multiple outer contours are not supported.");
            if (region.OuterLoop == null)
                throw new InformationMessageException("Board outline contour is not found");

            return GetSketchShape((object[])region.OuterLoop.GetEdges());
        }

        /// <summary>
        /// Records a sketch region's loop counts at construction. If several loops report outer,
        /// OuterLoop keeps the last one seen, and CountOuterLoops lets callers reject that case.
        /// </summary>
        class RegionDescription
        {
            public SketchRegion Region { get; private set; }
            public Loop2 OuterLoop { get; private set; }
            public int CountInnerLoops { get; private set; }
            public int CountOuterLoops { get; private set; }

            public RegionDescription(SketchRegion region)
            {
                Region = region;
                var loop = region.GetFirstLoop();
                // The walk ends when GetNext yields nothing that casts to Loop2.
                while (loop != null)
                {
                    if (loop.IsOuter())
                    {
                        OuterLoop = loop as Loop2;
                        ++CountOuterLoops;
                    }
                    else
                    {
                        ++CountInnerLoops;
                    }
                    loop = loop.GetNext() as Loop2;
                }
            }
        }

        /// <summary>
        /// The single region that has inner loops is treated as the board outline, and every region
        /// without inner loops counts as a hole region. Example: a board with two holes has three
        /// regions, the outline with two inner loops and two hole regions with none, so 2 == 2 and
        /// the outline is returned. Two regions with inner loops, no such region, or a count
        /// mismatch each throw InformationMessageException.
        /// </summary>
        private static RegionDescription SelectBoardOutlineRegion(RegionDescription[] regions)
        {
            RegionDescription bestRegion = null;

            int countOuterRegionLoops = 0;
            int countInnerRegionLoops = 0;
            foreach (var item in regions)
            {
                if (item.CountInnerLoops > 0)
                {
                    bestRegion = item;
                    ++countOuterRegionLoops;
                }
                else
                {
                    ++countInnerRegionLoops;
                }
            }

            if (countOuterRegionLoops > 1)
                throw new InformationMessageException("Board sketch with multiple outer contours are not supported.");
            if (bestRegion == null)
                throw new InformationMessageException("Board outline contour is not found");
            if (bestRegion.CountInnerLoops != countInnerRegionLoops)
                throw new InformationMessageException("Can't parse contours at board outline sketch");

            return bestRegion;
        }

        /// <summary>
        /// Picks the outline region through SelectBoardOutlineRegion, which throws when none
        /// qualifies, and converts its outer loop.
        /// </summary>
        private static GeometricShape MultiRegionBoardSketchShape(RegionDescription[] regions)
        {
            var best = SelectBoardOutlineRegion(regions);
            if (best == null)
                return null;
            return OneRegionBoardSketchShape(best);
        }

        /// <summary>
        /// Walks a loop of edges head to tail, starting at contourEdges[0]. After each edge the
        /// walk moves to the vertex at its far end and takes an unused edge touching that vertex.
        /// Only the first array entry seeds the walk; later edges are reached through vertex
        /// adjacency. Returns null for null or empty input.
        /// </summary>
        public static GeometricShape GetSketchShape(object[] contourEdges)
        {
            if (contourEdges == null)
                return null;
            if (contourEdges.Length == 0)
                return null;

            List<GeometricShape> shapes = new List<GeometricShape>();

            var startEdge = contourEdges[0] as Edge;
            // Holds the edges already converted. Checking it keeps the walk from turning back onto
            // the edge it came from, and ends the walk when the loop returns to its start.
            var includedEdgesIds = new HashSet<Edge>();
            Vertex endVertex = null;
            Vertex startVertex = null;

            while (startEdge != null)
            {
                includedEdgesIds.Add(startEdge);

                // The piece is converted before its orientation in the walk is known and may be
                // reversed below.
                var shape = GetSketchShape(contourEdges, startEdge);

                startVertex = null;

                // The first edge keeps its own direction, so the walk continues from its end
                // vertex.
                if (endVertex == null)
                {
                    startVertex = startEdge.GetEndVertex() as Vertex;
                }
                else
                {
                    // If the junction reached so far is this edge's end vertex, the edge is walked
                    // backwards, so its piece is reversed and the walk continues from its start
                    // vertex. Example: the previous edge ended at V and this edge runs W to V;
                    // after reversal the piece runs V to W, and the next junction is W.
                    if (endVertex == (startEdge.GetEndVertex() as Vertex))
                    {
                        startVertex = startEdge.GetStartVertex() as Vertex;
                        shape.Reverse();
                    }
                    else if (endVertex == (startEdge.GetStartVertex() as Vertex))
                    {
                        startVertex = startEdge.GetEndVertex() as Vertex;
                    }
                    else
                    {
                        // Reached only when the edge shares neither vertex with the current
                        // junction.
                        throw new InformationMessageException("Disjoined sketchs are not supported");
                    }
                }

                startEdge = null;
                if (startVertex != null)
                {
                    // If several unused edges meet at the vertex, the last one listed is taken. A
                    // closed edge has no vertices, so startVertex is null and the walk stops after
                    // that single edge.
                    foreach (Edge edge in startVertex.GetEdges() as object[])
                    {
                        if (includedEdgesIds.Contains(edge))
                            continue;
                        startEdge = edge;
                    }
                }

                // The far vertex becomes the junction that the next edge must connect to.
                endVertex = startVertex;

                if(shape != null)
                    shapes.Add(shape);
            };

            // Pieces are in walk order and each is oriented to follow the previous one before
            // joining.
            return ShapeUtils.JoinShapes(shapes);
        }

        /// <summary>
        /// Maps one edge to a shape by its curve type: a line, a circle or arc, an ellipse or
        /// elliptical arc, or a B-curve as a spline. IsParabola returns false for every edge, so
        /// the parabola branch is not taken. Other curve types throw InformationMessageException.
        /// </summary>
        public static GeometricShape GetSketchShape(object[] contourEdges, Edge edge)
        {
            GeometricShape segment = null;

            var curveParams = edge.GetCurveParams3();
            swCurveTypes_e type = (swCurveTypes_e)curveParams.CurveType;

            switch (type)
            {
                case swCurveTypes_e.LINE_TYPE:
                    segment = GetLineShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    break;

                case swCurveTypes_e.CIRCLE_TYPE:
                    // Closed means the edge has no vertices, so a full circle becomes a
                    // CircleShape and a bounded piece becomes an ArcShape.
                    if (IsClosed(edge))
                    {
                        segment = GetCircleShape(edge.GetCurve() as Curve);
                    }
                    else
                    {
                        segment = GetArcShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    }
                    break;

                case swCurveTypes_e.ELLIPSE_TYPE:
                    if (IsClosed(edge))
                    {
                        segment = GetEllipseShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    }
                    else
                    {
                        segment = GetEllipticalArcShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    }
                    break;

                case swCurveTypes_e.BCURVE_TYPE:
                    if (IsParabola(edge))
                    {
                        segment = GetParabolaShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    }
                    else
                    {
                        segment = GetBSplineShape(edge.GetCurve() as Curve, edge.GetCurveParams3(), IsClosed(edge));
                    }
                    break;

                default:
                    throw new InformationMessageException("Sketch segments of type '" + type.ToString() + "' are not supported.");
            }

            // When Sense is false the edge runs opposite to its underlying curve, so the piece is
            // reversed to follow the edge. The walk may reverse it again.
            if (segment != null && !edge.GetCurveParams3().Sense)
            {
                segment.Reverse();
            }

            return segment;
        }

        /// <summary>
        /// For each contour that is a single circle or four lines, the HolesInfo entry whose id
        /// equals the segment IGetID gets that id replaced by an IGetUID value. Contours of other
        /// shapes leave HolesInfo unchanged.
        /// </summary>
        public static void UpdateHolesInfoSW2018FromSketchContours(Sketch sketch, IEnumerable<KeyValuePair<string, SwHoleInfo> > HolesInfo)
        {
            var carveContours = (object[])sketch.GetSketchContours();
            foreach( SketchContour contour in carveContours)
            {
                UpdateHoleInfoSW2018FromGeometry(contour, HolesInfo);
            }
        }

        private static void UpdateHoleInfoSW2018FromGeometry(SketchContour sketchContour, IEnumerable<KeyValuePair<string, SwHoleInfo>> HolesInfo)
        {
            var sketchSegments = (object[])sketchContour.GetSketchSegments();
            // The circle test runs first and returns true for any single-circle contour, so the
            // rectangle test is skipped even when no entry matched.
            if (TryUpdateCircleInfoSW2018(sketchSegments, HolesInfo))
                return;
            TryUpdateRectangleInfoSW2018(sketchSegments, HolesInfo);
        }

        private static bool TryUpdateCircleInfoSW2018(object[] sketchSegments, IEnumerable<KeyValuePair<string, SwHoleInfo>> HolesInfo)
        {
            if (sketchSegments.Length != 1)
                return false;
            var ss = (ISketchSegment)sketchSegments[0];
            if (ss.GetType() != (int)swSketchSegments_e.swSketchCIRCLE)
                return false;
            if (!ss.IGetCurve().IsCircle())
                return false;

            int sw2018id = ss.IGetID();
            int uniqueId = ss.IGetUID();

            // FirstOrDefault on KeyValuePair gives a pair with a null Value when nothing matches,
            // which is why Value is null-checked. Only the first matching circle entry is updated.
            var hi = HolesInfo.FirstOrDefault(i => (i.Value.holeType == HoleType.Circle) && (i.Value.id == sw2018id));
            if (hi.Value != null)
                hi.Value.id = uniqueId;

            return true;
        }

        private static bool TryUpdateRectangleInfoSW2018(object[] sketchSegments, IEnumerable<KeyValuePair<string, SwHoleInfo>> HolesInfo)
        {
            if (sketchSegments.Length != 4)
                return false;

            var s0 = (ISketchSegment)sketchSegments[0];
            var s1 = (ISketchSegment)sketchSegments[1];
            var s2 = (ISketchSegment)sketchSegments[2];
            var s3 = (ISketchSegment)sketchSegments[3];

            if (s0.GetType() != (int)swSketchSegments_e.swSketchLINE
                || s1.GetType() != (int)swSketchSegments_e.swSketchLINE
                || s2.GetType() != (int)swSketchSegments_e.swSketchLINE
                || s3.GetType() != (int)swSketchSegments_e.swSketchLINE)
                return false;

            // The rectangle's id is the smallest UID of its four lines, the same rule
            // RecognizeRectHole and TryRecognizeRectangle use.
            int uniqueId = Math.Min(Math.Min(s0.IGetUID(), s1.IGetUID()), Math.Min(s2.IGetUID(), s3.IGetUID()));

            int id0 = s0.IGetID();
            int id1 = s1.IGetID();
            int id2 = s2.IGetID();
            int id3 = s3.IGetID();

            // An entry matches when its id equals the IGetID of any of the four lines. For
            // example, lines with ids 7, 8, 9 and 10 match an entry holding 9, which then receives
            // the minimum UID.
            var hi = HolesInfo.FirstOrDefault(i => (i.Value.holeType == HoleType.Square) && (i.Value.id == id0 || i.Value.id == id1 || i.Value.id == id2 || i.Value.id == id3));
            if (hi.Value != null)
                hi.Value.id = uniqueId;

            return true;
        }

        /// <summary>
        /// Tries circle, then slot, then rectangle, and returns the first non-null BoardHole. Null
        /// means the contour fits none of them. Sizes and positions are converted with
        /// SwUnitConverter.SwToPcb.
        /// </summary>
        public static BoardHole RecognizeBoardHole(ISketchContour sketchContour)
        {
            object[] sketchSegments = (object[])sketchContour.GetSketchSegments();

            var hole = RecognizeCircleHole(sketchSegments);
            if (hole != null)
                return hole;

            hole = RecognizeSlotHole(sketchSegments);
            if (hole != null)
                return hole;

            return RecognizeRectHole(sketchSegments, sketchContour);
        }

        /// <summary>
        /// Accepts only a contour of one segment that is a sketch circle whose curve reports
        /// IsCircle. CircleParams entries 0 and 1 give the center, and entry 6 is doubled into the
        /// diameter, so 0.0015 becomes 0.003 before conversion. Size repeats the diameter in X and
        /// Y.
        /// </summary>
        public static BoardHole RecognizeCircleHole(object[] sketchSegments)
        {
            if (sketchSegments.Length != 1)
                return null;

            var ss = (ISketchSegment)sketchSegments[0];

            if (ss.GetType() != (int)swSketchSegments_e.swSketchCIRCLE)
                return null;

            var c = ss.IGetCurve();

            if (!c.IsCircle())
                return null;

            // The diameter is converted once and reused for both Diameter and Size.
            double[] circleParams = c.CircleParams as double[];
            var px = SwUnitConverter.SwToPcb(circleParams[6] * 2);

            BoardHole boardHole = new BoardHole();

            boardHole.HoleType = HoleType.Circle;
            boardHole.MultiHoleSketchId = ss.IGetUID();

            boardHole.Location = new BoardPoint(SwUnitConverter.SwToPcb(circleParams[0]), SwUnitConverter.SwToPcb(circleParams[1]), 0);
            boardHole.Diameter = px;
            boardHole.Size = new BoardPoint(px, px, 0);
            return boardHole;
        }

        /// <summary>
        /// A slot is four segments where the first belongs to a SketchSlot. Rotation comes from the
        /// angle of the first line among the segments, position from the slot's center point, and
        /// size is Length plus Width by Width. For example, Length 0.010 and Width 0.003 give 0.013
        /// by 0.003 before conversion. The id is the center point's IGetID.
        /// </summary>
        public static BoardHole RecognizeSlotHole(object[] sketchSegments)
        {
            if (sketchSegments.Length != 4)
                return null;

            SketchSlot slot = ((ISketchSegment)sketchSegments[0]).GetSketchSlot();
            
            if (slot == null)
                return null;

            var line = SelectSlotLine(sketchSegments);
            if (line == null)
                return null;

            var rotation = line.Angle;

            var arcCenter = slot.GetCenterPointHandle();

            double L = slot.Length;
            double R = slot.Width;
            int lx = SwUnitConverter.SwToPcb(L + R);
            int ly = SwUnitConverter.SwToPcb(R);

            BoardHole boardHole = new BoardHole();

            boardHole.HoleType = HoleType.Slot;
            boardHole.Size = new BoardPoint(lx, ly, 0);
            boardHole.Diameter = lx;
            boardHole.Location = new BoardPoint(
                SwUnitConverter.SwToPcb(arcCenter.X),
                SwUnitConverter.SwToPcb(arcCenter.Y), 0);
            boardHole.Rotation = MathUtilities.RadiansToDegrees(rotation);
            boardHole.MultiHoleSketchId = arcCenter.IGetID();

            return boardHole;
        }

        /// <summary>
        /// Reads four lines as a rectangle from one corner: the start vertex of the contour's first
        /// edge must join exactly two edges, which are taken as the two sides meeting there.
        /// </summary>
        public static BoardHole RecognizeRectHole(object[] sketchSegments, ISketchContour contour)
        {
            if (sketchSegments.Length != 4)
                return null;

            var s0 = (ISketchSegment)sketchSegments[0];
            var s1 = (ISketchSegment)sketchSegments[1];
            var s2 = (ISketchSegment)sketchSegments[2];
            var s3 = (ISketchSegment)sketchSegments[3];

            if (s0.GetType() != (int)swSketchSegments_e.swSketchLINE
                || s1.GetType() != (int)swSketchSegments_e.swSketchLINE
                || s2.GetType() != (int)swSketchSegments_e.swSketchLINE
                || s3.GetType() != (int)swSketchSegments_e.swSketchLINE)
                return null;

            // Only the first contour edge is used to find the corner; the other two sides are not
            // read.
            var start = (Edge)((object[])contour.GetEdges())[0];

            var sv = (Vertex)start.GetStartVertex();
            var se = (object[])sv.GetEdges();

            if (se.Length != 2)
                return null;

            var l0 = (Edge)se[0];
            var l1 = (Edge)se[1];

            var p0 = l0.GetCurveParams3();
            var p1 = l1.GetCurveParams3();

            double[] P0 = (double[])p0.StartPoint;
            double[] P1 = (double[])p1.StartPoint;
            double[] P2 = (double[])p0.EndPoint;
            double[] P3 = (double[])p1.EndPoint;

            // Tolerance for deciding whether both sides start at the same point.
            double epsilon = SwUnitConverter.PcbToSw(10);
            // P0 is treated as the shared corner. If l1 does not also start there, its end points
            // are swapped, so P1 becomes its corner end and P3 its far end.
            if (!Points2Equals(P0, P1, epsilon))
            {
                var temp = P3;
                P3 = P1;
                P1 = temp;
            }

            // The far ends of two sides meeting at a corner are opposite corners of the rectangle,
            // so their midpoint is its center. Example: with the corner at (0,0) and sides to
            // (4,0) and (0,2), the center is (2,1).
            var Cx = (P2[0] + P3[0]) / 2;
            var Cy = (P2[1] + P3[1]) / 2;

            var Px = P2[0] - P0[0];
            var Py = P2[1] - P0[1];
            var Qx = P3[0] - P1[0];
            var Qy = P3[1] - P1[1];

            // The side lengths: in the example, dim0 is 4 and dim1 is 2.
            double dim0 = Math.Sqrt(Px * Px + Py * Py);
            double dim1 = Math.Sqrt(Qx * Qx + Qy * Qy);

            double x, y, angle;
            // The longer side becomes X and sets the rotation, so X is never smaller than Y. In
            // the example X is 4, Y is 2 and the angle is atan2(0, 4) = 0. When the sides are
            // equal, the second edge supplies the angle.
            if (dim1 >= dim0)
            {
                x = dim1;
                y = dim0;
                angle = Math.Atan2(Qy, Qx);
            }
            else
            {
                x = dim0;
                y = dim1;
                angle = Math.Atan2(Py, Px);
            }

            int lx = SwUnitConverter.SwToPcb(x);
            int ly = SwUnitConverter.SwToPcb(y);

            BoardHole boardHole = new BoardHole();

            boardHole.HoleType = HoleType.Square;
            boardHole.Size = new BoardPoint(lx, ly, 0);
            boardHole.Diameter = lx;
            boardHole.Location = new BoardPoint(
                SwUnitConverter.SwToPcb(Cx),
                SwUnitConverter.SwToPcb(Cy), 0);
            boardHole.Rotation = MathUtilities.RadiansToDegrees(angle);
            // Same smallest-UID rule as the SW2018 rectangle update.
            boardHole.MultiHoleSketchId = Math.Min(Math.Min(s0.IGetUID(), s1.IGetUID()), Math.Min(s2.IGetUID(), s3.IGetUID()));


            return boardHole;
        }

        /// <summary>
        /// Any contour that GetSketchShape can convert becomes a cutout, with the smallest UID
        /// among its segments as its id.
        /// </summary>
        public static BoardCutout RecognizeCutout(ISketchContour sketchContour)
        {
            var result = GetSketchShape((object[])sketchContour.GetEdges());
            if (result == null)
                return null;

            object[] segments = (object[])sketchContour.GetSketchSegments();

            return new BoardCutout
            {
                Shape = result,
                MultiHoleSketchId = segments.Select(s => ((ISketchSegment)s).IGetUID()).Min()
            };
        }

        /// <summary>
        /// Tries circle, rectangle, slot, then free cutout. Order matters because the cutout test
        /// accepts any convertible contour. A slot contour with arc segments fails the all-lines
        /// rectangle test and so reaches the slot test.
        /// </summary>
        public static SwHoleGeometry GetHoleInfoGeometry(ISketchContour sketchContour)
        {
            object[] sketchSegments = (object[])sketchContour.GetSketchSegments();
            SwHoleGeometry geometricShape = TryRecognizeCircle(sketchSegments, sketchContour);
            if (geometricShape != null)
                return geometricShape;

            geometricShape = TryRecognizeRectangle(sketchSegments, sketchContour);
            if (geometricShape != null)
                return geometricShape;

            geometricShape = TryRecognizeSlot(sketchSegments, sketchContour);
            if (geometricShape != null)
                return geometricShape;

            return TryRecognizeCutout(sketchSegments, sketchContour);
        }

        /// <summary>
        /// The EntityId rule matches RecognizeCutout, but the result is an SwHoleGeometry with
        /// HoleType.Cutout.
        /// </summary>
        public static SwHoleGeometry TryRecognizeCutout(object[] sketchSegments, ISketchContour sketchContour)
        {
            var result = GetSketchShape((object[])sketchContour.GetEdges());
            if (result == null)
                return null;

            return new SwHoleGeometry
            {
                ShapeType = HoleType.Cutout,
                EntityId = sketchSegments.Select(s => ((ISketchSegment)s).IGetUID()).Min(),
                Shape = result
            };
        }

        /// <summary>
        /// Same acceptance and CircleParams reading as RecognizeCircleHole, but values stay in
        /// sketch units, and the whole contour is also converted into Shape.
        /// </summary>
        public static SwHoleGeometry TryRecognizeCircle(object[] sketchSegments, ISketchContour sketchContour)
        {
            if (sketchSegments.Length != 1)
                return null;

            var segment = (ISketchSegment)sketchSegments[0];
            if (segment.GetType() != (int)swSketchSegments_e.swSketchCIRCLE)
                return null;

            var curve = segment.IGetCurve();
            if (!curve.IsCircle())
                return null;
            
            double[] circleParams = curve.CircleParams as double[];
            double diameter = circleParams[6] * 2;
            SwHoleGeometry geometricShape = new SwHoleGeometry
            {
                ShapeType = HoleType.Circle,
                EntityId = segment.IGetUID(),
                LocationX = circleParams[0],
                LocationY = circleParams[1],
                SizeX = diameter,
                SizeY = diameter,
                Shape = GetSketchShape((object[])sketchContour.GetEdges())
            };

            return geometricShape;
        }

        /// <summary>
        /// Same corner-based reading as RecognizeRectHole: P0 is the shared corner, the center
        /// comes from the two far ends, and the longer side is X. Sizes, location and RotationRad
        /// stay in sketch units and radians.
        /// </summary>
        public static SwHoleGeometry TryRecognizeRectangle(object[] sketchSegments, ISketchContour contour)
        {
            if (sketchSegments.Length != 4)
                return null;

            var s0 = (ISketchSegment)sketchSegments[0];
            var s1 = (ISketchSegment)sketchSegments[1];
            var s2 = (ISketchSegment)sketchSegments[2];
            var s3 = (ISketchSegment)sketchSegments[3];

            if (s0.GetType() != (int)swSketchSegments_e.swSketchLINE
                || s1.GetType() != (int)swSketchSegments_e.swSketchLINE
                || s2.GetType() != (int)swSketchSegments_e.swSketchLINE
                || s3.GetType() != (int)swSketchSegments_e.swSketchLINE)
                return null;

            object[] edges = (object[])contour.GetEdges();
            var start = (Edge)edges[0];

            var sv = (Vertex)start.GetStartVertex();
            var se = (object[])sv.GetEdges();

            if (se.Length != 2)
                return null;

            var l0 = (Edge)se[0];
            var l1 = (Edge)se[1];

            var p0 = l0.GetCurveParams3();
            var p1 = l1.GetCurveParams3();

            double[] P0 = (double[])p0.StartPoint;
            double[] P1 = (double[])p1.StartPoint;
            double[] P2 = (double[])p0.EndPoint;
            double[] P3 = (double[])p1.EndPoint;

            double epsilon = SwUnitConverter.PcbToSw(10);
            if (!Points2Equals(P0, P1, epsilon))
            {
                var temp = P3;
                P3 = P1;
                P1 = temp;
            }

            var Cx = (P2[0] + P3[0]) / 2;
            var Cy = (P2[1] + P3[1]) / 2;

            var Px = P2[0] - P0[0];
            var Py = P2[1] - P0[1];
            var Qx = P3[0] - P1[0];
            var Qy = P3[1] - P1[1];

            double dim0 = Math.Sqrt(Px * Px + Py * Py);
            double dim1 = Math.Sqrt(Qx * Qx + Qy * Qy);

            double sizeX, sizeY, rotationAngle;
            if (dim1 >= dim0)
            {
                sizeX = dim1;
                sizeY = dim0;
                rotationAngle = Math.Atan2(Qy, Qx);
            }
            else
            {
                sizeX = dim0;
                sizeY = dim1;
                rotationAngle = Math.Atan2(Py, Px);
            }
            
            SwHoleGeometry geometryInfo = new SwHoleGeometry()
            {
                ShapeType = HoleType.Square,
                SizeX = sizeX,
                SizeY = sizeY,
                LocationX = Cx,
                LocationY = Cy,
                RotationRad = rotationAngle,
                EntityId = Math.Min(Math.Min(s0.IGetUID(), s1.IGetUID()), Math.Min(s2.IGetUID(), s3.IGetUID())),
                Shape = GetSketchShape(edges)
            };

            return geometryInfo;
        }

        /// <summary>
        /// Same slot reading as RecognizeSlotHole, kept in sketch units: SizeX is Length plus
        /// Width, SizeY is Width, RotationRad is the first line's Angle, and EntityId is the center
        /// point's IGetID.
        /// </summary>
        public static SwHoleGeometry TryRecognizeSlot(object[] sketchSegments, ISketchContour sketchContour)
        {
            if (sketchSegments.Length != 4)
                return null;

            SketchSlot slot = ((ISketchSegment)sketchSegments[0]).GetSketchSlot();
            
            if (slot == null)
                return null;

            var line = SelectSlotLine(sketchSegments);
            if (line == null)
                return null;

            var rotation = line.Angle;

            var arcCenter = slot.GetCenterPointHandle();

            double L = slot.Length;
            double R = slot.Width;
            double sizeX = L + R;
            double sizeY = R;

            SwHoleGeometry geometryInfo = new SwHoleGeometry()
            {
                ShapeType = HoleType.Slot,
                SizeX = sizeX,
                SizeY = sizeY,
                LocationX = arcCenter.X,
                LocationY = arcCenter.Y,
                RotationRad = rotation,
                EntityId = arcCenter.IGetID(),
                Shape = GetSketchShape((object[])sketchContour.GetEdges())
            };

            return geometryInfo;
        }

        /// <summary>
        /// Returns the first segment that is a line by type and also casts to SketchLine, or null
        /// if none is.
        /// </summary>
        private static SketchLine SelectSlotLine(object[] slotSegments)
        {
            foreach( ISketchSegment segment in slotSegments)
            {
                if( segment.GetType() == (int)swSketchSegments_e.swSketchLINE)
                {
                    var line = segment as SketchLine;
                    if (line != null)
                        return line;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares only X and Y; each must differ by less than epsilon.
        /// </summary>
        private static bool Points2Equals(double[] p0, double[] p1, double epsilon)
        {
            return ( Math.Abs(p0[0] - p1[0]) < epsilon && Math.Abs(p0[1] - p1[1]) < epsilon);
        }

        #endregion

        #region MechSketch

        /// <summary>
        /// Converts the first closed contour if there is one, otherwise the first contour in the
        /// list. Throws when there is more than one contour and more than one of them is closed.
        /// For example, one open and one closed contour passes, and the closed one is used.
        /// </summary>
        public static GeometricShape GetSketchShape(Sketch sketch)
        {
            dynamic sketchrouteContours = sketch.GetSketchContours();
            var contours = (object[])sketchrouteContours;

            // IsClosed on each contour decides which ones count toward the multiple-contour limit.
            var closedContours = (from SketchContour x in contours where x.IsClosed() select x).ToArray();

            if (contours.Length != 1 && closedContours.Length > 1)
            {
                throw new InformationMessageException("Sketches with multiple contours are not supported. For board holes, please use extrusion cut features based on separate sketches.");
            }

            if(closedContours.Length == 0)
            {
                return GetSketchShape((SketchContour)contours[0]);
            }
            else
            {
                return GetSketchShape(closedContours[0]);
            }
        }

        /// <summary>
        /// Same vertex-to-vertex walk as the public edge-array overload, but the edges come from
        /// the contour itself. A null contour, or one with no edges, returns null.
        /// </summary>
        private static GeometricShape GetSketchShape(SketchContour contour)
        {
            if (contour == null)
                return null;

            var contourEdges = (object[])contour.GetEdges();
            if (contourEdges.Length == 0)
                return null;

            List<GeometricShape> shapes = new List<GeometricShape>();

            var startEdge = contourEdges[0] as Edge;
            var includedEdgesIds = new HashSet<Edge>();
            Vertex endVertex = null;
            Vertex startVertex = null;

            while (startEdge != null)
            {
                includedEdgesIds.Add(startEdge);

                var shape = GetSketchShape(contour, startEdge);

                startVertex = null;

                if (endVertex == null)
                {
                    startVertex = startEdge.GetEndVertex() as Vertex;
                }
                else
                {
                    // A match on this edge's end vertex means it is traversed backwards, so its
                    // piece is reversed, as in the other walk.
                    if (endVertex == startEdge.GetEndVertex())
                    {
                        startVertex = startEdge.GetStartVertex() as Vertex;
                        shape.Reverse();
                    }
                    else if (endVertex == (startEdge.GetStartVertex() as Vertex))
                    {
                        startVertex = startEdge.GetEndVertex() as Vertex;
                    }
                    else
                    {
                        throw new InformationMessageException("Disjoined sketchs are not supported");
                    }
                }

                startEdge = null;
                if (startVertex != null)
                {
                    foreach (Edge edge in startVertex.GetEdges() as object[])
                    {
                        if (includedEdgesIds.Contains(edge))
                            continue;
                        startEdge = edge;
                    }
                }

                endVertex = startVertex;

                if (shape != null)
                    shapes.Add(shape);
            };

            return ShapeUtils.JoinShapes(shapes);
        }

        /// <summary>
        /// Same curve-type mapping and Sense reversal as the public overload that takes an edge
        /// array.
        /// </summary>
        private static GeometricShape GetSketchShape(SketchContour contour, Edge edge)
        {
            GeometricShape segment = null;

            var curveParams = edge.GetCurveParams3();
            swCurveTypes_e type = (swCurveTypes_e)curveParams.CurveType;

            switch (type)
            {
                case swCurveTypes_e.LINE_TYPE:                    
                    segment = GetLineShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    break;

                case swCurveTypes_e.CIRCLE_TYPE:
                    if (IsClosed(edge))
                    {
                        segment = GetCircleShape(edge.GetCurve() as Curve);
                    }
                    else
                    {
                        segment = GetArcShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    }
                    break;

                case swCurveTypes_e.ELLIPSE_TYPE:
                    if (IsClosed(edge))
                    {
                        segment = GetEllipseShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    }
                    else
                    {
                        segment = GetEllipticalArcShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    }
                    break;

                case swCurveTypes_e.BCURVE_TYPE:                    
                    if (IsParabola(edge))
                    {
                        segment = GetParabolaShape(edge.GetCurve() as Curve, edge.GetCurveParams3());
                    }
                    else
                    {
                        segment = GetBSplineShape(edge.GetCurve() as Curve, edge.GetCurveParams3(), IsClosed(edge));
                    }                    
                    break;

                default:
                    throw new InformationMessageException("Sketch segments of type '" + type.ToString() + "' are not supported.");
            }

            if (segment != null && !edge.GetCurveParams3().Sense)
            {
                segment.Reverse();
            }

            return segment;
        }

        /// <summary>
        /// A straight piece is two board points, start then end, in the curve's own direction.
        /// GetSketchShape applies any Sense reversal afterwards.
        /// </summary>
        private static PolylineShape GetLineShape(Curve curve, CurveParamData curveParams)
        {
            var boardPoints = new BoardPoint[]
                    {
                        GetBoardPoint(curveParams.StartPoint as double[]),
                        GetBoardPoint(curveParams.EndPoint as double[])
                    };

            return new PolylineShape
            {
                Points = boardPoints
            };
        }

        /// <summary>
        /// The radius is rounded to board units before doubling, so the diameter is always even: a
        /// radius that converts to 1500 gives 3000.
        /// </summary>
        private static CircleShape GetCircleShape(Curve curve)
        {
            double[] circleParams = curve.CircleParams as double[];
            var circleCenter = GetBoardPoint(circleParams[0], circleParams[1]);
            int circleRadius = MetersToCoords(circleParams[6]);

            var shape = new CircleShape()
            {
                Center = circleCenter,
                Diameter = circleRadius * 2
            };

            return shape;
        }

        /// <summary>
        /// The center comes from CircleParams entries 0 and 1, and the direction from the sign of
        /// entry 5, where positive means counterclockwise. Angles are measured from the board-unit
        /// center to the end points with Atan2, so they fall between -180 and 180 degrees. For
        /// example, start (r,0) and end (0,r) relative to the center give 0 and 90.
        /// </summary>
        private static ArcShape GetArcShape(Curve curve, CurveParamData curveParams)
        {
            double[] circleParams = curve.CircleParams as double[];
            BoardPoint center = GetBoardPoint(circleParams);
            int radius = MetersToCoords(circleParams[6]);
            bool isCounterClockwise = circleParams[5] > 0;

            BoardPoint startPoint = GetBoardPoint(curveParams.StartPoint as double[]);
            BoardPoint endPoint = GetBoardPoint(curveParams.EndPoint as double[]);

            double calcStartAngle = MathUtilities.RadiansToDegrees(Math.Atan2(startPoint.Y - center.Y, startPoint.X - center.X));
            double calcEndAngle = MathUtilities.RadiansToDegrees(Math.Atan2(endPoint.Y - center.Y, endPoint.X - center.X));
            return new ArcShape
            {
                Center = center,
                Clockwise = !isCounterClockwise,
                Radius = radius,
                StartAngle = calcStartAngle,
                EndAngle = calcEndAngle
            };
        }

        /// <summary>
        /// Each axis triple is read as X, Y and Z from entries 3-5 and 7-9. X is divided by the
        /// length of the (Y, Z) pair, and the axis point lies that far from the center along (Y,
        /// Z). Example: X 0.01, Y 0.6 and Z 0.8 give a length of 1 and the point center plus
        /// (0.006, 0.008).
        /// </summary>
        private static EllipseShape GetEllipseShape(Curve curve, CurveParamData curveParams)
        {
            double[] ellParams = curve.GetEllipseParams() as double[];

            var ellCenter = new { X = ellParams[0], Y = ellParams[1] };
            var ellMajorAxis = new { X = ellParams[3], Y = ellParams[4], Z = ellParams[5] };
            var ellMinorAxis = new { X = ellParams[7], Y = ellParams[8], Z = ellParams[9] };

            double rMajor = ellMajorAxis.X / Math.Sqrt(ellMajorAxis.Y * ellMajorAxis.Y + ellMajorAxis.Z * ellMajorAxis.Z);
            double rMinor = ellMinorAxis.X / Math.Sqrt(ellMinorAxis.Y * ellMinorAxis.Y + ellMinorAxis.Z * ellMinorAxis.Z);

            BoardPoint boardMajorAxis = GetBoardPoint(ellCenter.X + rMajor * ellMajorAxis.Y, ellCenter.Y + rMajor * ellMajorAxis.Z);
            BoardPoint boardMinorAxis = GetBoardPoint(ellCenter.X + rMinor * ellMinorAxis.Y, ellCenter.Y + rMinor * ellMinorAxis.Z);

            var shape = new EllipseShape
            {
                Center = GetBoardPoint(ellCenter.X, ellCenter.Y),
                MajorAxisPoint = boardMajorAxis,
                MinorAxisPoint = boardMinorAxis
            };

            return shape;
        }

        /// <summary>
        /// Takes the center and axis points from the full ellipse, then derives the direction from
        /// the start point.
        /// </summary>
        private static EllipticalArcShape GetEllipticalArcShape(Curve curve, CurveParamData curveParams)
        {
            var ellShape = GetEllipseShape(curve, curveParams);

            bool isClockwise = true;

            // Evaluates at parameter 0 with one derivative; entries 3 and 4 of the result are used
            // as the tangent's X and Y.
            var ellParams = curve.Evaluate2( 0, 1) as double[];
            var swStartPoint = curveParams.StartPoint as double[];
            if (ellParams != null )
            {
                double[] ellParams2 = curve.GetEllipseParams() as double[];
                var ellCenter = new { X = ellParams2[0], Y = ellParams2[1] };

                var vecStart = new { X = swStartPoint[0] - ellCenter.X, Y = swStartPoint[1] - ellCenter.Y };
                var ellTangentVec = new { X = ellParams[3], Y = ellParams[4] };

                // This is the sign of the 2D cross product of the center-to-start vector and the
                // tangent. Clockwise is set to the negation of this flag, so a positive cross
                // product gives Clockwise false. If Evaluate2 returns null, the flag stays true
                // and Clockwise is false.
                isClockwise = (0 < vecStart.X * ellTangentVec.Y - vecStart.Y * ellTangentVec.X);
            }

            var shape = new EllipticalArcShape
            {
                Center = ellShape.Center,
                Clockwise = !isClockwise,
                MajorAxisPoint = ellShape.MajorAxisPoint,
                MinorAxisPoint = ellShape.MinorAxisPoint,
                StartPoint = GetBoardPoint(swStartPoint),
                EndPoint = GetBoardPoint(curveParams.EndPoint as double[])
        };

            return shape;
        }

        /// <summary>
        /// Reached only when IsParabola returns true. Reads three coefficient pairs in decimal from
        /// segment entries 0, 1, 3, 4, 6 and 7, and derives C, D and E from 2x2 determinants. From
        /// these it solves for t, giving the point used as Focus (x0, y0) and the point used as
        /// Apex (Rx, Ry). Throws System.Exception when the curve is not a B-curve or has no
        /// segments.
        /// </summary>
        private static ParabolaShape GetParabolaShape(Curve curve, CurveParamData curveParams)
        {

            if (!curve.IsBcurve())
            {
                throw new System.Exception("Can't resolve parabola: unsupported source type");
            }

            var paramData = curve.GetPCurveParams2() as SplineParamData;
            object segmentsObj = null;
            if (!paramData.GetSegments(out segmentsObj))
            {
                throw new System.Exception("Can't resolve parabola: no segments");
            }

            double[] segments = segmentsObj as double[];
            decimal ax3 = Convert.ToDecimal(segments[6]);
            decimal ax2 = Convert.ToDecimal(segments[3]);
            decimal ax1 = Convert.ToDecimal(segments[0]);
            decimal ay3 = Convert.ToDecimal(segments[7]);
            decimal ay2 = Convert.ToDecimal(segments[4]);
            decimal ay1 = Convert.ToDecimal(segments[1]);

            // The reciprocal of ax3 squared plus ay3 squared scales the later terms. A zero pair
            // makes this decimal division throw DivideByZeroException.
            decimal det = 1M / (ax3 * ax3 + ay3 * ay3);
            decimal det12 = SwMathUtil.det(ax3, ax2, ay3, ay2);
            decimal det13 = SwMathUtil.det(ax3, ax1, ay3, ay1);
            decimal det23 = SwMathUtil.det(ax2, ax1, ay2, ay1);

            decimal C = det * (2 * ay3 * det13 - ay2 * det12);
            decimal D = det * (ax2 * det12 - 2 * ax3 * det13);

            decimal E = det * (det13 * det13 - det12 * det23);

            decimal sqA = SwMathUtil.Sqrt(det);
            decimal sqax3 = ax3 * sqA;
            decimal sqay3 = ay3 * sqA;

            decimal t = -(C * C + D * D - 4 * E) / (4 * (C * sqax3 + D * sqay3));

            decimal x0 = -C / 2 - t * sqax3;
            decimal y0 = -D / 2 - t * sqay3;
            decimal z0 = (sqax3 * x0 + sqay3 * y0 + t) / 2;
            decimal Rx = x0 - sqax3 * z0;
            decimal Ry = y0 - sqay3 * z0;

            BoardPoint focus = GetBoardPoint(x0, y0);
            BoardPoint apex = GetBoardPoint(Rx, Ry);

            var shape = new ParabolaShape
            {
                Focus = focus,
                Apex = apex,
                StartPoint = GetBoardPoint(curveParams.StartPoint as double[]),
                EndPoint = GetBoardPoint(curveParams.EndPoint as double[])
            };

            return shape;
        }

        /// <summary>
        /// Copies the order, knots and control points from GetBCurveParams5. Knots or ControlPoints
        /// stay null when the matching getter returns false, and Handles is always an empty array.
        /// </summary>
        private static GeometricShape GetBSplineShape(Curve curve, CurveParamData curveParams, bool closed)
        {
            // The closed flag from IsClosed is passed through to both GetBCurveParams5 and the
            // shape.
            SplineParamData splineParams = curve.GetBCurveParams5(true, false, true, closed);

            int order = splineParams.Order;

            object knotPoints = null;
            List<double> knots = null;
            if (splineParams.GetKnotPoints(out knotPoints))
            {
                knots = new List<double>(knotPoints as double[]);
            }

            object controlPoints = null;
            List<BoardPoint> boardControlPoints = null;
            if (splineParams.GetControlPoints(out controlPoints))
            {
                boardControlPoints = new List<BoardPoint>();
                var controlPointCoords = controlPoints as double[];
                // Control points arrive as flat X, Y, Z triples, and Z is dropped. The bound
                // Length-2 keeps i+1 and i+2 in range, so 9 values give points from indices 0, 3
                // and 6.
                for (int i = 0; i < controlPointCoords.Length-2; i += 3)
                {
                    boardControlPoints.Add(GetBoardPoint(controlPointCoords[i], controlPointCoords[i + 1]));
                }
            }

            List<BSplineShapeHandle> handles = new List<BSplineShapeHandle>();

            var shape = new BSplineShape
            {
                Order = order,
                Closed = closed,
                Handles = handles.ToArray(),
                Knots = knots == null ? null : knots.ToArray(),
                ControlPoints = boardControlPoints == null ? null : boardControlPoints.ToArray(),
                StartPoint = GetBoardPoint(curveParams.StartPoint as double[]),
                EndPoint = GetBoardPoint(curveParams.EndPoint as double[])
            };

            return shape;
        }

        /// <summary>
        /// An edge with neither a start nor an end vertex counts as a closed curve, such as a full
        /// circle. Missing only one vertex does not count.
        /// </summary>
        private static bool IsClosed(Edge edge)
        {
            dynamic v0 = edge.GetStartVertex();
            dynamic v1 = edge.GetEndVertex();
            return v0 == null && v1 == null;
        }

        /// <summary>
        /// Returns false for every edge, so every B-curve is handled as a spline.
        /// </summary>
        private static bool IsParabola(Edge edge)
        {
            return false;
        }
        
        /// <summary>
        /// Board points are flat: Z is always 0.
        /// </summary>
        private static BoardPoint GetBoardPoint(double x, double y)
        {
            return new BoardPoint(MetersToCoords(x), MetersToCoords(y), 0);
        }

        private static BoardPoint GetBoardPoint(decimal x, decimal y)
        {
            return new BoardPoint(MetersToCoords(x), MetersToCoords(y), 0);
        }
        private static BoardPoint GetBoardPoint(double[] p)
        {
            return GetBoardPoint(p[0], p[1]);
        }

        /// <summary>
        /// Rejects values outside the int range with InformationMessageException, then converts
        /// through SwUnitConverter.SwToPcb.
        /// </summary>
        private static int MetersToCoords(double meters)
        {
            if (meters > int.MaxValue || meters < int.MinValue)
                throw new InformationMessageException("cannot convert from double to int");
            return SwUnitConverter.SwToPcb(meters);
        }

        /// <summary>
        /// Converts the decimal value to double first; no range check is made here.
        /// </summary>
        private static int MetersToCoords(decimal meters)
        {
            return SwUnitConverter.SwToPcb(Convert.ToDouble(meters));
        }

        /// <summary>
        /// Finds the point on any segment's curve closest to (x, y, z) by squared distance. Only a
        /// strictly smaller distance replaces the best, so ties keep the earlier segment. With null
        /// or empty segments, it returns the query point itself and a null segment.
        /// </summary>
        private static Tuple<double[], SketchSegment> FindNearestEdgePoint(object[] segments, double x, double y, double z, double epsilonSqr)
        {
            double[] nearestPoint = new double[] { x, y, z };
            double minDistanceSqr = double.MaxValue;
            SketchSegment closestSegment = null;
            if (segments != null)
            {
                foreach (var seg in segments)
                {
                    double[] p = ((Curve)((SketchSegment)seg).GetCurve()).GetClosestPointOn(x, y, z);
                    double dx = p[0] - x;
                    double dy = p[1] - y;
                    double dz = p[2] - z;
                    double distanceSqr = dx * dx + dy * dy + dz * dz;
                    if (minDistanceSqr > distanceSqr)
                    {
                        minDistanceSqr = distanceSqr;
                        nearestPoint[0] = p[0];
                        nearestPoint[1] = p[1];
                        nearestPoint[2] = p[2];
                        closestSegment = (SketchSegment)seg;
                    }
                }
            }
            return new Tuple<double[], SketchSegment>(nearestPoint, closestSegment);
        }

        /// <summary>
        /// Converts each split line's start and end from board units to sketch units at height
        /// PcbToSw(0), then snaps each to the nearest point on any sketch segment. The result maps
        /// each split line to the point-and-segment pairs for its start and end. A split line
        /// listed twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public static Dictionary<SplitLine, Tuple<Tuple<double[], SketchSegment>, Tuple<double[], SketchSegment>>> GetSnappedSplitlines(Sketch sketch, List<SplitLine> splitLines)
        {
            object[] segments = sketch.GetSketchSegments();
            Dictionary<SplitLine, Tuple<Tuple<double[], SketchSegment>, Tuple<double[], SketchSegment>>> result =
                new Dictionary<SplitLine, Tuple<Tuple<double[], SketchSegment>, Tuple<double[], SketchSegment>>>();

            double epsilon = SwUnitConverter.PcbToSw(1000);
            double epsilonSqr = epsilon * epsilon;
            double defaultHeight = SwUnitConverter.PcbToSw(0);

            foreach (SplitLine splitLine in splitLines)
            {
                double x = SwUnitConverter.PcbToSw(splitLine.StartPoint.X);
                double y = SwUnitConverter.PcbToSw(splitLine.StartPoint.Y);
                var p0 = FindNearestEdgePoint(segments, x, y, defaultHeight, epsilonSqr);
                x = SwUnitConverter.PcbToSw(splitLine.EndPoint.X);
                y = SwUnitConverter.PcbToSw(splitLine.EndPoint.Y);
                var p1 = FindNearestEdgePoint(segments, x, y, defaultHeight, epsilonSqr);
                result.Add(splitLine, new Tuple<Tuple<double[], SketchSegment>, Tuple<double[], SketchSegment>>(p0, p1));
            }

            return result;
        }

        #endregion

    }
}
