// Plain stand-in for SharpVectors' SVG-to-WPF converter (SharpVectors.Converters.FileSvgReader with
// SharpVectors.Renderers.Wpf.WpfDrawingSettings): reads an SVG document into a WPF DrawingGroup. It draws the SVG shapes
// (path, rect, circle, ellipse, line, polyline, polygon) as GeometryDrawings with their fill and stroke colours, groups
// (g, svg) as DrawingGroups with their transforms (matrix, translate, scale, rotate). Text, gradients, patterns, styles
// sheets and references (use) are not drawn.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using SharpVectors.Renderers.Wpf;

namespace SharpVectors.Renderers.Wpf
{
    public class WpfDrawingSettings
    {
        public bool IncludeRuntime { get; set; }
        /// <summary>Asked for; the stand-in draws no text.</summary>
        public bool TextAsGeometry { get; set; }
        public bool OptimizePath { get; set; }
        /// <summary>The culture numbers are read in (invariant when not set).</summary>
        public CultureInfo CultureInfo { get; set; }
    }
}

namespace SharpVectors.Converters
{
    public class FileSvgReader
    {
        private readonly WpfDrawingSettings settings;

        public FileSvgReader(WpfDrawingSettings settings)
        {
            this.settings = settings ?? new WpfDrawingSettings();
        }

        private CultureInfo Culture => settings.CultureInfo ?? CultureInfo.InvariantCulture;

        public DrawingGroup Read(TextReader reader)
        {
            var root = XDocument.Load(reader).Root;
            return (DrawingGroup)Convert(root, null, null);
        }

        private Drawing Convert(XElement element, Brush fill, Brush stroke)
        {
            fill = Paint(element, "fill", fill, Brushes.Black);
            stroke = Paint(element, "stroke", stroke, null);
            var name = element.Name.LocalName;

            // The root's width, height and viewBox are not read, so nothing is scaled to the
            // viewport, unlike SVG rendering, where the viewBox maps user units onto the given
            // size.
            if (name == "svg" || name == "g")
            {
                var group = new DrawingGroup();
                foreach (var child in element.Elements())
                {
                    var drawing = Convert(child, fill, stroke);
                    if (drawing != null)
                        group.Children.Add(drawing);
                }
                var transform = Transform(Attr(element, "transform"));
                if (transform != null)
                    group.Transform = transform;
                return group;
            }

            var geometry = Shape(element);
            if (geometry == null)
                return null;
            var shapeTransform = Transform(Attr(element, "transform"));
            if (shapeTransform != null)
                geometry.Transform = shapeTransform;
            var width = Number(Attr(element, "stroke-width") ?? "1");
            return new GeometryDrawing(fill, stroke == null ? null : new Pen(stroke, width), geometry);
        }

        private Geometry Shape(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "path":
                    var data = Attr(element, "d");
                    // Every path fills by the nonzero rule (F1) and a fill-rule property is never
                    // read, whereas SVG lets fill-rule choose evenodd.
                    return string.IsNullOrWhiteSpace(data) ? null : Geometry.Parse("F1 " + data);
                case "rect":
                    return new RectangleGeometry(new Rect(Number(Attr(element, "x")), Number(Attr(element, "y")),
                        Number(Attr(element, "width")), Number(Attr(element, "height"))), Number(Attr(element, "rx")), Number(Attr(element, "ry")));
                case "circle":
                    var r = Number(Attr(element, "r"));
                    return new EllipseGeometry(new Point(Number(Attr(element, "cx")), Number(Attr(element, "cy"))), r, r);
                case "ellipse":
                    return new EllipseGeometry(new Point(Number(Attr(element, "cx")), Number(Attr(element, "cy"))),
                        Number(Attr(element, "rx")), Number(Attr(element, "ry")));
                case "line":
                    return new LineGeometry(new Point(Number(Attr(element, "x1")), Number(Attr(element, "y1"))),
                        new Point(Number(Attr(element, "x2")), Number(Attr(element, "y2"))));
                case "polyline":
                case "polygon":
                    var values = Numbers(Attr(element, "points"));
                    if (values.Length < 4)
                        return null;
                    var figure = new PathFigure { StartPoint = new Point(values[0], values[1]), IsClosed = element.Name.LocalName == "polygon" };
                    for (int i = 2; i + 1 < values.Length; i += 2)
                        figure.Segments.Add(new LineSegment(new Point(values[i], values[i + 1]), true));
                    return new PathGeometry(new[] { figure }) { FillRule = FillRule.Nonzero };
                default:
                    return null;
            }
        }

        /// <summary>An attribute, or the same property in the element's style.</summary>
        private static string Attr(XElement element, string name)
        {
            var value = (string)element.Attribute(name);
            if (value != null)
                return value.Trim();
            var style = (string)element.Attribute("style");
            if (style == null)
                return null;
            var match = Regex.Match(style, @"(^|;)\s*" + Regex.Escape(name) + @"\s*:\s*([^;]+)");
            return match.Success ? match.Groups[2].Value.Trim() : null;
        }

        private static Brush Paint(XElement element, string name, Brush inherited, Brush initial)
        {
            var value = Attr(element, name);
            if (value == null)
                return element.Parent == null && inherited == null ? initial : inherited;
            if (value == "none")
                return null;
            try
            {
                return new SolidColorBrush((Color)ColorConverter.ConvertFromString(value));
            }
            catch (FormatException)
            {
                return inherited ?? initial;
            }
        }

        private double Number(string text)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            // Only the leading number is kept and any unit or percent sign is dropped, so "10mm"
            // gives 10 and "50%" gives 50, whereas SVG converts units to user units and resolves
            // percentages against the viewport.
            var match = Regex.Match(text, @"^[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?");
            return match.Success ? double.Parse(match.Value, NumberStyles.Float, Culture) : 0;
        }

        private double[] Numbers(string text)
        {
            if (string.IsNullOrEmpty(text))
                return new double[0];
            return Regex.Matches(text, @"[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?").Cast<Match>()
                .Select(m => double.Parse(m.Value, NumberStyles.Float, Culture)).ToArray();
        }

        private Transform Transform(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            var result = new TransformGroup();
            foreach (Match match in Regex.Matches(text, @"(\w+)\s*\(([^)]*)\)"))
            {
                var v = Numbers(match.Groups[2].Value);
                switch (match.Groups[1].Value)
                {
                    case "matrix" when v.Length >= 6:
                        result.Children.Add(new MatrixTransform(v[0], v[1], v[2], v[3], v[4], v[5]));
                        break;
                    case "translate" when v.Length >= 1:
                        result.Children.Add(new TranslateTransform(v[0], v.Length > 1 ? v[1] : 0));
                        break;
                    case "scale" when v.Length >= 1:
                        result.Children.Add(new ScaleTransform(v[0], v.Length > 1 ? v[1] : v[0]));
                        break;
                    case "rotate" when v.Length >= 1:
                        result.Children.Add(v.Length >= 3 ? new RotateTransform(v[0], v[1], v[2]) : new RotateTransform(v[0]));
                        break;
                }
            }
            // SVG applies the listed transforms right to left: the last one acts on the shape first.
            var ordered = new TransformGroup();
            foreach (var t in result.Children.Reverse())
                ordered.Children.Add(t);
            return ordered;
        }
    }
}
