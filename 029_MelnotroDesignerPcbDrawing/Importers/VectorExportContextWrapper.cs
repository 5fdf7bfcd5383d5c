using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Importers
{
    /// <summary>A stroked and/or filled run of points, in canvas points (y down).</summary>
    public class VectorFigure
    {
        public List<Point> Points { get; } = new List<Point>();
        public bool Closed { get; set; }
        public LineStyle LineStyle { get; set; }
        public FillStyle FillStyle { get; set; }
        /// <summary>The region it is drawn within; null: not clipped.</summary>
        public VectorClip Clip { get; set; }
    }

    /// <summary>A text drawn from its lower left corner, in canvas points (y down).</summary>
    public class VectorText
    {
        public string Text { get; set; }
        public Point Location { get; set; }
        public double Size { get; set; }
        public string FamilyName { get; set; }
        public Color Color { get; set; }
        /// <summary>Degrees, clockwise on the canvas.</summary>
        public double Rotation { get; set; }
        public VectorClip Clip { get; set; }
    }

    /// <summary>A picture (PNG) drawn into a rectangle, placed on the canvas by a transform.</summary>
    public class VectorBitmap
    {
        public byte[] Png { get; set; }
        public Rect Rect { get; set; }
        public Matrix Transform { get; set; }
        /// <summary>How many figures were drawn before it (it lies over them and under those after).</summary>
        public int FigureIndex { get; set; }
        public VectorClip Clip { get; set; }
    }

    /// <summary>
    /// The drawing context the vector exports render pages into: everything drawn is kept as figures
    /// (arcs and ellipses as runs of short lines) and texts, with the transforms pushed at the time
    /// applied, pictures as PNG, each with the clip it was drawn within (the clips pushed, cut by one
    /// another).
    /// </summary>
    public class VectorExportContextWrapper : DrawingContextWrapper
    {
        private const int SegmentsPerTurn = 64;

        private readonly Stack<Matrix> transforms = new Stack<Matrix>();
        private Matrix transform = Matrix.Identity;
        private readonly Stack<VectorClip> clips = new Stack<VectorClip>();
        private VectorClip clip;

        public List<VectorFigure> Figures { get; } = new List<VectorFigure>();
        public List<VectorText> Texts { get; } = new List<VectorText>();
        public List<VectorBitmap> Bitmaps { get; } = new List<VectorBitmap>();

        public override bool IsExport => true;

        private void Push(Matrix matrix)
        {
            transforms.Push(transform);
            transform = matrix * transform;
        }

        protected override void PushTranslateTransformInScope(double x, double y)
        {
            var matrix = Matrix.Identity;
            matrix.Translate(x, y);
            Push(matrix);
        }

        protected override void PushRotateTransformInScope(double angleInDegrees, double centerX, double centerY)
        {
            var matrix = Matrix.Identity;
            matrix.RotateAt(angleInDegrees, centerX, centerY);
            Push(matrix);
        }

        protected override void PushScaleTransformInScope(double x, double y)
        {
            var matrix = Matrix.Identity;
            matrix.Scale(x, y);
            Push(matrix);
        }

        protected override void PushTransformInScope(Transform transform) => Push(transform.Value);

        protected override void PopTransformInScope() => transform = transforms.Pop();

        /// <summary>
        /// Drawing is clipped to the region the geometry's figures fill, in the transform pushed now,
        /// within the clip already pushed.
        /// </summary>
        public override void PushClip(StreamGeometryWrapper clip)
        {
            clips.Push(this.clip);
            var figures = RecordingGeometry.Of(clip)?.Figures ?? Enumerable.Empty<List<Point>>();
            this.clip = VectorClip.Within(this.clip, figures.Select(f => f.Select(transform.Transform).ToList()));
        }

        public override void PopClip() => clip = clips.Pop();

        internal void AddFigure(IEnumerable<Point> points, bool closed, LineStyle lineStyle, FillStyle fillStyle)
        {
            var figure = new VectorFigure { Closed = closed, LineStyle = lineStyle, FillStyle = fillStyle, Clip = clip };
            figure.Points.AddRange(points.Select(transform.Transform));
            Figures.Add(figure);
        }

        /// <summary>Points of an ellipse's arc; angles in radians, counterclockwise as seen on the page.</summary>
        internal static IEnumerable<Point> EllipsePoints(Point center, double radiusX, double radiusY, double startAngle, double sweepAngle)
        {
            int count = Math.Max(2, (int)Math.Ceiling(Math.Abs(sweepAngle) / (2 * Math.PI) * SegmentsPerTurn));
            for (int i = 0; i <= count; i++)
            {
                double angle = startAngle + sweepAngle * i / count;
                yield return new Point(center.X + radiusX * Math.Cos(angle), center.Y - radiusY * Math.Sin(angle));
            }
        }

        public override void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle)
        {
            var center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            var points = EllipsePoints(center, rect.Width / 2, rect.Height / 2, startAngle, sweepAngle).ToList();
            // A filled arc is a wedge closed through the centre.
            if (fillStyle != null)
            {
                points.Add(center);
            }

            AddFigure(points, fillStyle != null, lineStyle, fillStyle);
        }

        public override void DrawLine(Point p1, Point p2, LineStyle lineStyle, PenLineCap startLineCap = PenLineCap.Round, PenLineCap endLineCap = PenLineCap.Round)
        {
            AddFigure(new[] { p1, p2 }, false, lineStyle, null);
        }

        public override void DrawRectangle(Rect rect, LineStyle lineStyle = null, FillStyle fillStyle = null)
        {
            AddFigure(new[] { rect.TopLeft, rect.TopRight, rect.BottomRight, rect.BottomLeft }, true, lineStyle, fillStyle);
        }

        public override void DrawRoundedRectangle(Rect rect, Size radius, LineStyle lineStyle, FillStyle fillStyle)
        {
            double rx = Math.Min(radius.Width, rect.Width / 2), ry = Math.Min(radius.Height, rect.Height / 2);
            var corners = new[]
            {
                (Center: new Point(rect.Right - rx, rect.Top + ry), Start: 0.0),
                (Center: new Point(rect.Left + rx, rect.Top + ry), Start: Math.PI / 2),
                (Center: new Point(rect.Left + rx, rect.Bottom - ry), Start: Math.PI),
                (Center: new Point(rect.Right - rx, rect.Bottom - ry), Start: 3 * Math.PI / 2),
            };
            // Counterclockwise on the page is from the right edge over the top (y down: smaller y).
            AddFigure(corners.SelectMany(c => EllipsePoints(c.Center, rx, ry, c.Start, Math.PI / 2)), true, lineStyle, fillStyle);
        }

        public override void DrawBitmap(Rect rect, System.Drawing.Bitmap bitmap, ref IDisposable cache)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                Bitmaps.Add(new VectorBitmap { Png = stream.ToArray(), Rect = rect, Transform = transform, FigureIndex = Figures.Count, Clip = clip });
            }
        }

        public override void DrawText(string text, Point location, FontStyle font, Color color,
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment verticalAlignment = VerticalAlignment.Top,
            double? maxTextWidth = null, double? maxTextHeight = null)
        {
            Vector unit = transform.Transform(new Vector(1, 0));
            Texts.Add(new VectorText
            {
                Text = text,
                Location = transform.Transform(location),
                Size = font.Size * unit.Length,
                FamilyName = font.FamilyName,
                Color = color,
                Rotation = Math.Atan2(unit.Y, unit.X) * 180 / Math.PI,
                Clip = clip,
            });
        }

        public override StreamGeometryWrapper CreateStreamGeometry() => new RecordingGeometry(this);

        /// <summary>A geometry whose figures the context keeps when it is drawn.</summary>
        private class RecordingGeometry : StreamGeometryWrapper
        {
            private readonly VectorExportContextWrapper context;
            private readonly List<(List<Point> Points, bool Closed)> figures = new List<(List<Point>, bool)>();

            public RecordingGeometry(VectorExportContextWrapper context)
            {
                this.context = context;
            }

            public IEnumerable<List<Point>> Figures => figures.Select(f => f.Points);

            /// <summary>
            /// The recording behind a geometry: itself, or the one the plug-in's page-coordinates
            /// adapter passes its points to.
            /// </summary>
            public static RecordingGeometry Of(StreamGeometryWrapper geometry)
            {
                while (geometry != null && !(geometry is RecordingGeometry))
                {
                    geometry = (geometry as PageCoordsAdapterStreamGeometryWrapper)?.RealContext;
                }

                return geometry as RecordingGeometry;
            }

            private List<Point> Current => figures[figures.Count - 1].Points;

            public override void BeginFigure(Point startPoint, bool isFilled = true, bool isClosed = false, double startPointZ = 0)
            {
                figures.Add((new List<Point> { startPoint }, isClosed));
            }

            public override void LineTo(Point point, bool isStroked = true, bool isSmoothJoin = false, double pointZ = 0)
            {
                Current.Add(point);
            }

            /// <summary>A circular arc from the current point to the point (y down: clockwise turns the angle up).</summary>
            public override void ArcTo(Point point, double radius, bool isLargeArc, SweepDirection sweepDirection, bool isSmoothJoin)
            {
                Point start = Current[Current.Count - 1];
                Vector chord = point - start;
                double half = chord.Length / 2;
                if (half == 0)
                {
                    return;
                }

                radius = Math.Max(radius, half);
                Vector normal = new Vector(-chord.Y, chord.X) / chord.Length * Math.Sqrt(radius * radius - half * half);
                Point middle = start + chord / 2;
                bool clockwise = sweepDirection == SweepDirection.Clockwise;
                foreach (Point center in new[] { middle + normal, middle - normal })
                {
                    double from = Math.Atan2(start.Y - center.Y, start.X - center.X);
                    double sweep = Math.Atan2(point.Y - center.Y, point.X - center.X) - from;
                    sweep = clockwise ? (sweep + 4 * Math.PI) % (2 * Math.PI) : -((from - (from + sweep) + 4 * Math.PI) % (2 * Math.PI));
                    if (Math.Abs(sweep) > Math.PI == isLargeArc || center == middle - normal)
                    {
                        // A negative vertical radius makes EllipsePoints turn with the angle on the canvas (y down).
                        Current.AddRange(EllipsePoints(center, radius, -radius, from, sweep).Skip(1));
                        return;
                    }
                }
            }

            public override void AddEllipse(Point center, Size radius, bool isFilled)
            {
                figures.Add((EllipsePoints(center, radius.Width, radius.Height, 0, 2 * Math.PI).ToList(), true));
            }

            public override void Draw(LineStyle lineStyle, FillStyle fillStyle = null)
            {
                foreach (var figure in figures)
                {
                    context.AddFigure(figure.Points, figure.Closed || fillStyle != null, lineStyle, fillStyle);
                }
            }
        }
    }
}
