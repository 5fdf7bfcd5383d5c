/*
 * Collects figures as point lists for the DirectX renderer and draws them as triangulated fills
 * and polylines. Arcs are flattened into line segments as they are added, so every figure holds
 * only points. The first call to GetGeometryData or Draw builds the geometry data, triangulating
 * when the first figure is filled, and that data is kept and reused. SetGeometryData can put
 * ready-made data in its place.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;
using DirectXHelper.BoardRendering;
using DirectXHelper.Meshes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    internal class ScreenStreamGeometryWrapper : StreamGeometryWrapper
    {
        /// <summary>
        /// Figures in the order they were begun; the last one receives the LineTo and ArcTo points.
        /// </summary>
        List<FigureInfo> figures;
        /// <summary>
        /// Built lazily and cached; figures added after it exists are not reflected in it.
        /// </summary>
        DirectXGeometryData geometryData;

        public ScreenStreamGeometryWrapper(UniversalDrawingContext dxdrawingContext)
        {
            DXDrawingContext = dxdrawingContext;
            figures = new List<FigureInfo>();
        }

        public UniversalDrawingContext DXDrawingContext { get; private set; }

        public override void BeginFigure(Point startPoint, bool isFilled, bool isClosed, double startPointZ = 0)
        {
            FigureInfo f = new FigureInfo(startPoint, isFilled, isClosed, 100);
            figures.Add(f);
        }

        public override void LineTo(Point point, bool isStroked, bool isSmoothJoin, double pointZ = 0)
        {
            // Needs a BeginFigure first; unlike ArcTo, this method has no guard.
            figures[figures.Count - 1].AddPoint(point);
        }

        void LineTo(Point[] points)
        {
            figures[figures.Count - 1].AddPoints(points);
        }

        public override void ArcTo(Point point, double radius, bool isLargeArc, SweepDirection sweepDirection,
            bool isSmoothJoin)
        {
            // An arc is ignored when there is no figure or no start point to sweep from.
            if (figures.Count < 1) return;

            var figurePoints = figures[figures.Count - 1].Points;
            if (figurePoints.Count < 1) return;

            var lastPoint = figurePoints[figurePoints.Count - 1];
            PolygonRenderingHelper.GetArcAngles(lastPoint, point, radius, isLargeArc, sweepDirection, out var c,
                out var a0, out var a1);
            var sweepAngle = a1 - a0;
            // Chords longer than 100 units raise the segment count in proportion to their length.
            var magnification = Math.Max(1, (lastPoint - point).Length / 100);
            // Segments = |sweep| × 36/π × magnification, about 36 per half turn. A quarter turn
            // (π/2) with a 50-unit chord gives magnification 1 and 18 segments. The cast
            // truncates, and the next line keeps at least one segment.
            var numberOfSegments = (int)(Math.Abs(sweepAngle) * 36 * magnification * 0.3183098861837907); //1/pi
            numberOfSegments = Math.Max(1, numberOfSegments);
            var deltaB = sweepAngle / numberOfSegments;
            var points = new Point[numberOfSegments];
            // Starts at i = 1 because the start point is already in the figure, and the last point
            // falls at a1, the arc's end. Y is subtracted, so angles grow toward smaller Y.
            for (var i = 1; i <= numberOfSegments; i++)
            {
                var angle = a0 + deltaB * i;
                var x = c.X + Math.Cos(angle) * radius;
                var y = c.Y - Math.Sin(angle) * radius;
                points[i - 1] = new Point(x, y);
            }

            LineTo(points);
        }

        void EnsureGeometryData()
        {
            if (geometryData == null)
            {
                Point[] tp = null;
                uint[] indexes = null;

                // The first figure's IsFilled alone decides whether all the figures are
                // triangulated.
                if (figures.Count > 0 && figures[0].IsFilled)
                {
                    TriangulatorGLU.Triangulate(figures, out tp, out indexes);
                }
                geometryData = new DirectXGeometryData()
                {
                    Figures = figures,
                    ResultPoints = tp,
                    ResultIndexes = indexes,
                    Bounds = GetBounds()
                };
            }
        }

        Rect GetBounds()
        {
            var bounds = Rect.Empty;
            for (int i = 0; i < figures.Count; i++)
            {
                var f = figures[i];
                for (int j = 0; j < f.Points.Count; j++)
                {
                    bounds.Union(f.Points[j]);
                }
            }
            return bounds;
        }

        public override bool SetGeometryData(DirectXGeometryData data)
        {
            // Null is rejected and leaves the existing data in place.
            if (data == null) return false;
            geometryData = data;
            return true;
        }

        public override DirectXGeometryData GetGeometryData()
        {
            EnsureGeometryData();
            return geometryData;
        }

        void DrawFigures(LineStyle lineStyle, DXBaseBrush dxbrush, uint penColor, double penThickness)
        {
            EnsureGeometryData();
            // The fill is drawn before the lines so the outline stays on top. The fill needs both
            // triangles and a brush; the lines need figures and a non-zero pen color.
            if (geometryData?.ResultPoints != null && dxbrush != null)
            {
                DXDrawingContext.DrawTriangulated(geometryData.ResultPoints, geometryData.ResultIndexes, dxbrush, geometryData.Bounds);
            }
            if (geometryData?.Figures != null && geometryData.Figures.Count > 0 && penColor != 0)
            {
                DXDrawingContext.DrawFigureLines(geometryData.Figures, lineStyle, penColor, penThickness, geometryData.Bounds);
            }
        }

        public override void Draw(LineStyle lineStyle, FillStyle fillStyle)
        {
            var penColor = DXColor.FromLineStyle(lineStyle);
            var dxbrush = DXBrushUtils.GetDXBrushFromFillStyle(fillStyle, DXDrawingContext.OnePointScale);
            // A pen color of 0 means no stroke. The thickness is then 0, and lineStyle.Thickness
            // is not read.
            this.DrawFigures(lineStyle, dxbrush, penColor, penColor == 0 ? 0 : lineStyle.Thickness);
        }

        public override void AddEllipse(Point center, Size radius, bool isFilled)
        {
            // Two half-circle arcs run from the right edge to the left and back. Only radius.Width
            // is used, so the shape is a circle.
            BeginFigure(new Point(center.X + radius.Width, center.Y), isFilled, true);
            ArcTo(new Point(center.X - radius.Width, center.Y), radius.Width, true, SweepDirection.Clockwise, false);
            ArcTo(new Point(center.X + radius.Width, center.Y), radius.Width, true, SweepDirection.Clockwise, false);
        }
    }
}
