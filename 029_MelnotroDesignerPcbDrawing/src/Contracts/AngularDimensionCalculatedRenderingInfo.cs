/*
 * Holds the geometry computed for drawing an angular dimension: two anchor polylines, two
 * extension lines, arrow segments, arcs given as point triples, an elbow line, an intersection
 * point, the text position, the ends of the target sector arc, the arc radius and the angle in
 * degrees. It carries data only.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class AngularDimensionCalculatedRenderingInfo
    {
        public Point[] AnchorLine1 { get; set; }
        public Point[] AnchorLine2 { get; set; }
        public Tuple<Point, Point> ExtensionLine1 { get; set; }
        public Tuple<Point, Point> ExtensionLine2 { get; set; }
        public IEnumerable<Tuple<Point, Point>> Arrows { get; set; }
        public IEnumerable<Tuple<Point, Point, Point>> DimensionLineArcs { get; set; }
        public Tuple<Point, Point> ElbowLine { get; set; }
        public Point IntersectionPoint { get; set; }
        public Point TextPoint { get; set; }
        public Point TargetSectorArcStartPoint { get; set; }
        public Point TargetSectorArcEndPoint { get; set; }
        public double DimensionArcRadius { get; set; }
        public double DimensionValueInDegrees { get; set; }
    }
}
