/*
 * Debug helpers that dump 2D geometry into BREP files through the OccProxy ShapeManager. Each
 * method builds a fresh ShapeManager and an empty compound. It turns its input into straight
 * edges, lifted to z = 0 where the input is 2D, adds each edge to the compound and saves it under
 * the given name. Every method carries Conditional("DEBUGDraw"), so the compiler drops calls to it
 * unless the calling code defines DEBUGDraw, and then the arguments are not evaluated either. No
 * state is kept between calls.
 */
using OccProxy;
using Point = System.Windows.Point;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    class OCCDrawUtil
    {
        /// <summary>
        /// Adds one edge for each vertex and adjacent pair the graph reports. Whether a link shows
        /// up once or twice depends on whether GetAdjacents lists it from both ends.
        /// </summary>
        [Conditional("DEBUGDraw")]
        public static void DrawPointGraph(Graph<System.Windows.Point> pointGraph, string name)
        {
            ShapeManager s_manager = new ShapeManager();
            OCCShape openedPolygon = s_manager.CreateCompound();
            foreach (var v in pointGraph.GetVertexes())
            {
                foreach (var u in pointGraph.GetAdjacents(v))
                {
                    // Graph vertices are 2D points, so both ends are placed at z = 0.
                    OCCShape currentArc = s_manager.CreateEdgeLine(new Point3D(v.X, v.Y, 0), new Point3D(u.X, u.Y, 0));
                    s_manager.AddToMainShape(openedPolygon, currentArc);
                }
            }
            s_manager.SaveToBrepFile(openedPolygon, name);
        }
        /// <summary>
        /// Draws each segment from Start to End in input order. An empty sequence still reaches
        /// SaveToBrepFile with an empty compound.
        /// </summary>
        [Conditional("DEBUGDraw")]
        public static void DrawLineSegments(IEnumerable<OccLineSegment2D> lines, string name)
        {
            ShapeManager s_manager = new ShapeManager();
            OCCShape openedPolygon = s_manager.CreateCompound();
            foreach(var seg in lines) {
                OCCShape currentArc = s_manager.CreateEdgeLine(new Point3D(seg.Start.X, seg.Start.Y, 0), new Point3D(seg.End.X, seg.End.Y, 0));
                s_manager.AddToMainShape(openedPolygon, currentArc);
            }
            s_manager.SaveToBrepFile(openedPolygon, name);
        }
        /// <summary>
        /// Draws only curves whose type is GeomCurveLine; arcs and every other curve type in the
        /// list are skipped without notice.
        /// </summary>
        [Conditional("DEBUGDraw")]
        public static void DrawLineSegments(GeomCurveList lines, string name)
        {
            ShapeManager s_manager = new ShapeManager();
            OCCShape openedPolygon = s_manager.CreateCompound();
            foreach (var seg in lines)
            {
                if(seg.GetCurveType() == OCCGeomCurve.GeomCurveType.GeomCurveLine)
                {
                    // The end points come from evaluating the curve at its first and last
                    // parameters and are already 3D, so nothing is lifted.
                    Point3D pnt1 = seg.GetPoint(seg.FirstParameter());
                    Point3D pnt2 = seg.GetPoint(seg.LastParameter());
                    OCCShape currentArc = s_manager.CreateEdgeLine(pnt1, pnt2);
                    s_manager.AddToMainShape(openedPolygon, currentArc);
                }
            }
            s_manager.SaveToBrepFile(openedPolygon, name);
        }
        /// <summary>
        /// Treats the points as a closed polygon: each point joins the next, and the modulo joins
        /// the last back to the first. With A, B, C the edges are A-B, B-C and C-A. A single point
        /// gives one zero-length edge to itself, and an empty sequence gives no edges.
        /// </summary>
        [Conditional("DEBUGDraw")]
        public static void DrawLineSegments(IEnumerable<System.Windows.Point> points, string name)
        {
            ShapeManager s_manager = new ShapeManager();
            OCCShape openedPolygon = s_manager.CreateCompound();
            // Count and ElementAt walk the sequence again on each call, so it must yield the same
            // points every time it is enumerated.
            for (var i = 0; i < points.Count(); i++) { 
                var p1 = points.ElementAt(i);
                var p2 = points.ElementAt((i + 1) % points.Count());
                OCCShape currentArc = s_manager.CreateEdgeLine(new Point3D(p1.X, p1.Y, 0), new Point3D(p2.X, p2.Y, 0));
                s_manager.AddToMainShape(openedPolygon, currentArc);
            }
            s_manager.SaveToBrepFile(openedPolygon, name);
        }
        /// <summary>
        /// Puts both segments and a vertex at interPoint into one compound. interPoint is drawn as
        /// given and is not tested against either segment.
        /// </summary>
        [Conditional("DEBUGDraw")]
        public static void DrawInstersectedLineSegments(OccLineSegment2D line1, OccLineSegment2D line2, Point interPoint, string name)
        {
            ShapeManager s_manager = new ShapeManager();
            OCCShape openedPolygon = s_manager.CreateCompound();

            OCCShape currentArc1 = s_manager.CreateEdgeLine(new Point3D(line1.Start.X, line1.Start.Y, 0), new Point3D(line1.End.X, line1.End.Y, 0));
            OCCShape currentArc2 = s_manager.CreateEdgeLine(new Point3D(line2.Start.X, line2.Start.Y, 0), new Point3D(line2.End.X, line2.End.Y, 0));

            s_manager.AddToMainShape(openedPolygon, currentArc1);
            s_manager.AddToMainShape(openedPolygon, currentArc2);

            OCCShape vertex1 = s_manager.CreateVertex(interPoint.X, interPoint.Y, 0);
            s_manager.AddToMainShape(openedPolygon, vertex1);
            
            s_manager.SaveToBrepFile(openedPolygon, name);
        }
    }
}
