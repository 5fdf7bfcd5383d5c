/*
 * Records lines, arcs and points for snapping, grouped by the designation mode in force when each
 * was added, and replays them to a SnapDrawingContext on Draw. Vertices become snap points only
 * while a mode other than None is set, and each arc also contributes its midpoint. When SkipSnaps
 * is set nothing is recorded, but the last point still moves on, so later segments start in the
 * right place. Draw replays lines, then arcs, then points, inside a snap-item scope when SnapItem
 * is set.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using DirectXHelper.BoardRendering;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    public class SnapStreamGeometryWrapper : StreamGeometryWrapper
    {
        Point lastPoint;
        double lastPointZ;
        DrawingSnapDesignation designationMode;
        /// <summary>
        /// Keyed by designation mode; each list keeps its items in the order they were added.
        /// </summary>
        Dictionary<DrawingSnapDesignation, List<Line>> lines = new Dictionary<DrawingSnapDesignation, List<Line>>();
        Dictionary<DrawingSnapDesignation, List<Arc>> arcs = new Dictionary<DrawingSnapDesignation, List<Arc>>();
        Dictionary<DrawingSnapDesignation, List<Point>> points = new Dictionary<DrawingSnapDesignation, List<Point>>();

        /// <summary>
        /// An arc as given to ArcTo; its center and angles are worked out again from these values
        /// when it is drawn.
        /// </summary>
        struct Arc
        {
            public Point EndPoint;
            public Point StartPoint;
            public double Radius;
            public bool IsLargeArc;
            public SweepDirection Direction;
        }

        struct Line
        {
            public Point P1, P2;
            /// <summary>
            /// Both ends keep their Z value for lines only; arcs carry no Z.
            /// </summary>
            public double P1Z, P2Z;
        }

        public SnapStreamGeometryWrapper(SnapDrawingContext dxdrawingContext)
        {
            DXDrawingContext = dxdrawingContext;
            // Creates the None lists, which every later lookup by the current mode relies on.
            SetDesignationMode(DrawingSnapDesignation.None);
        }

        public SnapDrawingContext DXDrawingContext { get; private set; }

        public override void BeginFigure(Point startPoint, bool isFilled, bool isClosed, double startPointZ = 0)
        {
            SetLastPoint(startPoint, startPointZ);
        }

        public override void LineTo(Point point, bool isStroked, bool isSmoothJoin, double pointZ = 0)
        {
            if (!SkipSnaps)
            {
                var line = new Line()
                {
                    P1 = lastPoint,
                    P2 = point,
                    P1Z = lastPointZ,
                    P2Z = pointZ
                };
                lines[designationMode].Add(line);
            }
            SetLastPoint(point, pointZ);
        }

        public override void ArcTo(Point point, double radius, bool isLargeArc, SweepDirection sweepDirection,
            bool isSmoothJoin)
        {
            if (!SkipSnaps)
            {
                var arc = new Arc()
                {
                    StartPoint = lastPoint,
                    EndPoint = point,
                    Radius = radius,
                    IsLargeArc = isLargeArc,
                    Direction = sweepDirection
                };
                arcs[designationMode].Add(arc);

                //add middle of the arc as a "point" for snapping
                PolygonRenderingHelper.GetArcAngles(arc.StartPoint, arc.EndPoint, arc.Radius, arc.IsLargeArc, arc.Direction, out var c, out var a0, out var a1);
                // The angle halfway between start and end picks the arc's midpoint. The point lies
                // at the radius from the center, with Y subtracted as in the arc angles.
                var angle = (a0 + a1) / 2;
                var ap = new Point(c.X + arc.Radius * Math.Cos(angle), c.Y - arc.Radius * Math.Sin(angle));
                points[designationMode].Add(ap);
            }
            // Z goes back to 0 after an arc, since arcs carry no height.
            SetLastPoint(point);
        }

        void SetLastPoint(Point point, double pointZ = 0)
        {
            // Vertices become snap points only under a designated mode; under None only lines,
            // arcs and arc midpoints are recorded.
            if (!SkipSnaps && designationMode != DrawingSnapDesignation.None)
            {
                points[designationMode].Add(point);
            }
            lastPoint = point;
            lastPointZ = pointZ;
        }

        void InternalDraw()
        {
            // Shared by all three loops. Once any designated group is reached, every later group,
            // None included, sets its own mode on the context.
            bool designated = false;
            foreach (var item in lines)
            {
                // The None group does not change the context's mode until a designated group has
                // been drawn; before that it is drawn with whatever mode the context already has.
                if (item.Key != DrawingSnapDesignation.None)
                    designated = true;
                if (designated)
                    DXDrawingContext.SetDesignationMode(item.Key);
                foreach (var line in item.Value)
                {
                    DXDrawingContext.DrawLine(null, line.P1, line.P2, line.P1Z, line.P2Z);
                }
            }

            foreach (var item in arcs)
            {
                if (item.Key != DrawingSnapDesignation.None)
                    designated = true;
                if (designated)
                    DXDrawingContext.SetDesignationMode(item.Key);
                // Running index passed by reference to DrawArcSectorsPoints. It continues across
                // the arcs of one group and restarts for each group.
                int index = 0;
                for (var i = 0; i < item.Value.Count; i++)
                {
                    var arc = item.Value[i];
                    PolygonRenderingHelper.GetArcAngles(arc.StartPoint, arc.EndPoint, arc.Radius, arc.IsLargeArc, arc.Direction,
                        out var c, out var a0, out var a1);

                    var angle = (a0 + a1) / 2;
                    var ap = new Point(c.X + arc.Radius * Math.Cos(angle), c.Y - arc.Radius * Math.Sin(angle));
                    // Each arc is drawn with its center, radius, endpoints and midpoint.
                    DXDrawingContext.SnapContext.DrawArc((Point)c, arc.Radius, arc.StartPoint, arc.EndPoint, ap);

                    //arc points (endpoints and quadrant/octant points)
                    DXDrawingContext.SnapContext.DrawArcSectorsPoints((Point)c, arc.Radius, arc.StartPoint, arc.EndPoint, a0, a1, ref index);
                }
            }

            foreach (var item in points)
            {
                if (item.Key != DrawingSnapDesignation.None)
                    designated = true;
                if (designated)
                    DXDrawingContext.SetDesignationMode(item.Key);
                for (int i = 0; i < item.Value.Count; i++)
                    DXDrawingContext.DrawPoint(item.Value[i]);
            }
        }

        public override void Draw(LineStyle lineStyle, FillStyle fillStyle)
        {
            // Without a snap item, the recorded shapes are drawn in whatever item scope the
            // context already has.
            if (string.IsNullOrEmpty(SnapItem))
                InternalDraw();
            else
            {
                // The scope ends when d is disposed, after InternalDraw returns.
                using var d = DXDrawingContext.ProcessSnapItem(SnapItem);
                InternalDraw();
            }
        }

        public override void SetDesignationMode(DrawingSnapDesignation mode)
        {
            base.SetDesignationMode(mode);
            designationMode = mode;
            // Checks lines only; the other two dictionaries are filled in the same step, so all
            // three hold the same keys.
            if (!lines.ContainsKey(mode))
            {
                lines.Add(mode, new List<Line>());
                arcs.Add(mode, new List<Arc>());
                points.Add(mode, new List<Point>());
            }
        }

        public override void AddEllipse(Point center, Size radius, bool isFilled)
        {
            // Builds the same two half-circle arcs as the screen geometry and ignores Height.
            // BeginFigure may record the start as a snap point, and each arc adds its midpoint.
            BeginFigure(new Point(center.X + radius.Width, center.Y), isFilled, true);
            ArcTo(new Point(center.X - radius.Width, center.Y), radius.Width, true, SweepDirection.Clockwise, false);
            ArcTo(new Point(center.X + radius.Width, center.Y), radius.Width, true, SweepDirection.Clockwise, false);
        }
    }
}
