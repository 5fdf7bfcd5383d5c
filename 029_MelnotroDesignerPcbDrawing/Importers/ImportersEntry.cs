/*
 * Carries DXF drawings into a drawing document and carries its rendered sheets out as DXF, SVG or
 * bitmap files. Import reads a DxfFile and turns each entity into an item on the current page,
 * scaled from the file's unit to points. The DXF and SVG exports render into a
 * VectorExportContextWrapper and translate the figures, texts and pictures it collects. The bitmap
 * export draws through a BitmapDrawingContextWrapper into a WPF visual. SVG and bitmap export
 * share OutputFiles and AllPagesSize to pick the files to write and the canvas size of each.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.UI;
using Svg;
using Svg.Pathing;
using Svg.Transforms;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Importers
{
    /// <summary>
    /// What the document actions (DrawingDocumentActions) call by reflection, made with the module's
    /// composition service: DXF import into the current sheet, and DXF, SVG and bitmap export of the
    /// rendered sheets (pages stacked top to bottom as the document renderer draws them).
    /// </summary>
    public class ImportersEntry
    {
        /// <summary>
        /// The units service is resolved from this on each use, and it is also handed to the bitmap
        /// drawing wrapper.
        /// </summary>
        private readonly IComponentCompositionService componentCompositionService;

        public ImportersEntry(IComponentCompositionService componentCompositionService)
        {
            this.componentCompositionService = componentCompositionService;
        }

        private IMeasurementUnitsService Units => componentCompositionService.Resolve<IMeasurementUnitsService>();

        /// <summary>
        /// Adds the file's lines, polylines, circles, arcs and texts to the current sheet at their
        /// places (the file's unit from its header, millimetres when it names none). No import options
        /// are asked for: the part holds no options dialog, so showDialog changes nothing.
        /// </summary>
        public void ImportFromDxf(string fileName, DrawingDocument document, bool showDialog)
        {
            DxfFile dxf = DxfFile.Read(fileName);
            // Points per file unit: the file's millimetres per unit converted to points, so one
            // multiplication brings any coordinate or length onto the page.
            double scale = Units.MmsToPoints(dxf.MillimetresPerUnit);
            // Both axes are only scaled, so the file's origin lands on the page origin and Y keeps
            // its direction.
            Point ToPage(Point point) => new Point(point.X * scale, point.Y * scale);

            // All items go to the page that is current at the time of the call.
            DrawingDocumentPage page = document.CurrentPage;
            foreach (DxfEntity entity in dxf.Entities)
            {
                switch (entity.Kind)
                {
                    case DxfEntityKind.Line:
                    case DxfEntityKind.Polyline:
                        var points = entity.Points.Select(ToPage).ToList();
                        // Repeating the first vertex lets the loop below draw the closing edge.
                        // With only two points that edge would retrace the single segment, so it
                        // is left out.
                        if (entity.Closed && points.Count > 2)
                        {
                            points.Add(points[0]);
                        }

                        // A run of n points gives n - 1 separate line items, so a single-point
                        // polyline gives none.
                        for (int i = 1; i < points.Count; i++)
                        {
                            page.Items.Add(new LineDocumentItem(document) { StartPoint = points[i - 1], EndPoint = points[i], LineStyle = new LineStyle() });
                        }
                        break;
                    case DxfEntityKind.Circle:
                        page.Items.Add(new CircleDocumentItem(document) { Center = ToPage(entity.Center), Radius = entity.Radius * scale, LineStyle = new LineStyle() });
                        break;
                    case DxfEntityKind.Arc:
                        var arc = new ArcDocumentItem(document)
                        {
                            CenterPoint = ToPage(entity.Center),
                            Radius = entity.Radius * scale,
                            StartAngle = entity.StartAngle,
                            EndAngle = entity.EndAngle,
                            LineStyle = new LineStyle(),
                        };
                        // The end points are computed after the scaled centre and radius are set,
                        // so they are in page points; the angles are copied in degrees unchanged.
                        arc.ExtremePoint1 = MathService.EvaluateCircle(arc.CenterPoint, arc.Radius, arc.StartAngle);
                        arc.ExtremePoint2 = MathService.EvaluateCircle(arc.CenterPoint, arc.Radius, arc.EndAngle);
                        page.Items.Add(arc);
                        break;
                    case DxfEntityKind.Text:
                        double height = entity.Height * scale;
                        Point location = ToPage(entity.Points[0]);
                        // The box is one height tall and one height per character wide: "ABC" at
                        // height 10 gives 30 by 10, and empty text still gets a 10 by 10 square.
                        page.Items.Add(new TextDocumentItem(document)
                        {
                            Text = entity.Text,
                            Font = new FontStyle("Arial", height),
                            Color = Colors.Black,
                            Rect = new Rect(location.X, location.Y, height * Math.Max(1, entity.Text.Length), height),
                            Rotation = entity.Rotation,
                        });
                        break;
                }
            }

            // Set even when the file held no entity the switch handles.
            document.IsModified = true;
        }

        /// <summary>
        /// Renders every sheet and writes what is drawn as a DXF drawing in millimetres, y up. DXF
        /// entities hold no clip: a clipped figure is written as the parts of its outline inside
        /// its clip, a clipped text only when it starts inside; pictures are left out (DXF holds no
        /// bitmap: its image entity only links a separate file).
        /// </summary>
        public void ExportToDxf(string fileName, IDrawingDocumentRenderer renderer)
        {
            var context = new VectorExportContextWrapper();
            // Without a page argument every sheet is rendered into the one context.
            renderer.RenderToWrapper(context);
            IMeasurementUnitsService units = Units;
            // Canvas points become millimetres with Y negated, turning the canvas's downward Y
            // into the drawing's upward Y. A point 10 mm right and 20 mm down becomes (10, -20).
            Point ToDxf(Point canvas) => new Point(units.PointsToMms(canvas.X), -units.PointsToMms(canvas.Y));

            var dxf = new DxfFile();
            // A figure of fewer than two points cannot form a polyline and is skipped.
            foreach (VectorFigure figure in context.Figures.Where(f => f.Points.Count > 1))
            {
                // Unclipped figures keep their closed flag. A clipped one is cut by its clip into
                // pieces, each written open because a piece of an outline no longer ends where it
                // starts.
                var runs = figure.Clip == null
                    ? new[] { (Points: figure.Points, Closed: figure.Closed) }
                    : figure.Clip.Cut(figure.Points, figure.Closed).Select(run => (Points: run, Closed: false)).ToArray();
                // A cut piece of a single point is dropped as well.
                foreach (var run in runs.Where(r => r.Points.Count > 1))
                {
                    var entity = new DxfEntity { Kind = DxfEntityKind.Polyline, Closed = run.Closed };
                    entity.Points.AddRange(run.Points.Select(ToDxf));
                    dxf.Entities.Add(entity);
                }
            }

            // A clipped text is kept or dropped whole, depending on whether its clip contains its
            // location.
            foreach (VectorText text in context.Texts.Where(t => t.Clip == null || t.Clip.Contains(t.Location)))
            {
                // Rotation is negated along with Y so the text turns the same way on the flipped
                // axis; the size goes to millimetres like the coordinates.
                var entity = new DxfEntity { Kind = DxfEntityKind.Text, Text = text.Text, Height = units.PointsToMms(text.Size), Rotation = -text.Rotation };
                entity.Points.Add(ToDxf(text.Location));
                dxf.Entities.Add(entity);
            }

            dxf.Write(fileName);
        }

        /// <summary>
        /// One SVG file a sheet (a document of several sheets numbers them: name_1.svg, name_2.svg,
        /// ...), or all sheets one under the other in the one file; clips as clip paths, pictures
        /// embedded as PNG.
        /// </summary>
        public void ExportToSvg(string fileName, IDrawingDocumentRenderer renderer, PageExportMode pageMode, out PageExportResult[] outputFiles)
        {
            var results = new List<PageExportResult>();
            // Each entry pairs a file to write with the sheet rendered into it; a null sheet means
            // all sheets in one file.
            foreach (var (file, page) in OutputFiles(fileName, renderer.Document, pageMode))
            {
                var context = new VectorExportContextWrapper();
                // A fresh context per file keeps one sheet's figures out of the next file.
                if (page == null)
                {
                    renderer.RenderToWrapper(context);
                }
                else
                {
                    renderer.RenderToWrapper(context, page);
                }

                Size size = page == null ? AllPagesSize(renderer.Document) : page.SheetProperties.Size;
                WriteSvg(file, context, size);
                // The combined file records no page id.
                results.Add(new PageExportResult(file, page?.Id.ToString(CultureInfo.InvariantCulture)));
            }

            outputFiles = results.ToArray();
        }

        /// <summary>
        /// Bitmaps of the sheets, as large as fits in maxSize, on white or transparent; the format
        /// follows the file's extension (PNG unless .bmp, .jpg/.jpeg, .gif or .tif/.tiff).
        /// </summary>
        public void ExportToBitmap(string fileName, IDrawingDocumentRenderer renderer, PageExportMode pageMode, System.Drawing.Size maxSize, bool transparentBackground, out string[] output)
        {
            var files = new List<string>();
            foreach (var (file, page) in OutputFiles(fileName, renderer.Document, pageMode))
            {
                Size size = page == null ? AllPagesSize(renderer.Document) : page.SheetProperties.Size;
                // This is the largest uniform scale that fits both limits. An 842 by 595 sheet in
                // a 1000 by 1000 limit gives min(1.19, 1.68) = 1.19, a bitmap of 1000 by 706.
                double scale = Math.Min(maxSize.Width / size.Width, maxSize.Height / size.Height);
                var visual = new DrawingVisual();
                using (DrawingContext drawingContext = visual.RenderOpen())
                {
                    // The scale is pushed first, so the background and the sheet are drawn in
                    // sheet points and enlarged together.
                    drawingContext.PushTransform(new ScaleTransform(scale, scale));
                    if (!transparentBackground)
                    {
                        // Drawn before the sheet, so it lies behind it; without it, untouched
                        // pixels stay transparent in the Pbgra32 bitmap.
                        drawingContext.DrawRectangle(Brushes.White, null, new Rect(size));
                    }

                    var wrapper = BitmapDrawingContextWrapper.Create(drawingContext, componentCompositionService);
                    if (page == null)
                    {
                        renderer.RenderToWrapper(wrapper);
                    }
                    else
                    {
                        renderer.RenderToWrapper(wrapper, page);
                    }
                }

                // At 96 DPI one scaled unit is one pixel; each side is truncated and held at 1 or
                // more, so a tiny scale still yields a valid bitmap.
                var bitmap = new RenderTargetBitmap(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)), 96, 96, PixelFormats.Pbgra32);
                bitmap.Render(visual);
                BitmapEncoder encoder = EncoderFor(file);
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                // File.Create replaces any existing file of that name.
                using (var stream = File.Create(file))
                {
                    encoder.Save(stream);
                }

                files.Add(file);
            }

            output = files.ToArray();
        }

        private static BitmapEncoder EncoderFor(string file)
        {
            // The extension is compared in lower case, so .PNG and .Jpg match; anything unlisted,
            // including no extension, falls to PNG.
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".bmp": return new BmpBitmapEncoder();
                case ".jpg":
                case ".jpeg": return new JpegBitmapEncoder();
                case ".gif": return new GifBitmapEncoder();
                case ".tif":
                case ".tiff": return new TiffBitmapEncoder();
                default: return new PngBitmapEncoder();
            }
        }

        /// <summary>The files a page mode writes: each with its sheet, or one file for all sheets (null sheet).</summary>
        private static IEnumerable<(string File, DrawingDocumentPage Page)> OutputFiles(string fileName, DrawingDocument document, PageExportMode pageMode)
        {
            // One file for all sheets, however many there are.
            if (pageMode == PageExportMode.AllPagesVertically)
            {
                return new[] { (fileName, (DrawingDocumentPage)null) };
            }

            // A single sheet keeps the given name, with no number.
            if (document.Pages.Count == 1)
            {
                return new[] { (fileName, document.Pages[0]) };
            }

            string folder = Path.GetDirectoryName(fileName) ?? string.Empty;
            // Otherwise sheets are numbered from 1 before the extension, in the same folder:
            // out.svg with two sheets gives out_1.svg and out_2.svg. The sequence is lazy and
            // evaluated as the caller loops.
            return document.Pages.Select((page, index) =>
                (Path.Combine(folder, Path.GetFileNameWithoutExtension(fileName) + "_" + (index + 1) + Path.GetExtension(fileName)), page));
        }

        /// <summary>
        /// The canvas is as wide as the widest sheet and as tall as all sheets together: sheets of
        /// 595 by 842 and 842 by 595 give 842 by 1437.
        /// </summary>
        private static Size AllPagesSize(DrawingDocument document) =>
            new Size(document.Pages.Max(p => p.SheetProperties.Size.Width), document.Pages.Sum(p => p.SheetProperties.Size.Height));

        private static void WriteSvg(string fileName, VectorExportContextWrapper context, Size size)
        {
            // Width, height and view box are equal, so one SVG user unit is one canvas point and
            // coordinates are written unchanged.
            var svg = new SvgDocument
            {
                Width = new SvgUnit(SvgUnitType.Pixel, (float)size.Width),
                Height = new SvgUnit(SvgUnitType.Pixel, (float)size.Height),
                ViewBox = new SvgViewBox(0, 0, (float)size.Width, (float)size.Height),
            };
            // An element drawn within a clip is put in a group that the clip's path clips: the path is
            // in canvas points, outside the element's own transform.
            var clipPaths = new Dictionary<VectorClip, Uri>();
            // Each distinct clip gets one clipPath element, made on first use and reused by every
            // later element with that clip; ids run clip1, clip2, ... in order of first use.
            void Add(SvgVisualElement element, VectorClip clip)
            {
                if (clip == null)
                {
                    svg.Children.Add(element);
                    return;
                }

                if (!clipPaths.ContainsKey(clip))
                {
                    // Even-odd filling lets a polygon inside another cut a hole in the clip area.
                    var path = new SvgPath { PathData = new SvgPathSegmentList(), ClipRule = SvgClipRule.EvenOdd };
                    foreach (List<Point> polygon in clip.Polygons.Where(p => p.Count > 0))
                    {
                        // Each polygon is a closed subpath of absolute segments: a move to its
                        // first point, lines to the rest, then a close.
                        path.PathData.Add(new SvgMoveToSegment(false, ToPointF(polygon[0])));
                        foreach (Point point in polygon.Skip(1))
                        {
                            path.PathData.Add(new SvgLineSegment(false, ToPointF(point)));
                        }

                        path.PathData.Add(new SvgClosePathSegment(false));
                    }

                    var clipPath = new SvgClipPath { ID = "clip" + (clipPaths.Count + 1) };
                    clipPath.Children.Add(path);
                    // The clipPath is added to the root before any group that refers to it.
                    svg.Children.Add(clipPath);
                    clipPaths[clip] = new Uri("url(#" + clipPath.ID + ")", UriKind.Relative);
                }

                var group = new SvgGroup { ClipPath = clipPaths[clip] };
                group.Children.Add(element);
                svg.Children.Add(group);
            }

            // Pictures lie among the figures in the order they were drawn.
            ILookup<int, VectorBitmap> bitmaps = context.Bitmaps.ToLookup(b => Math.Min(b.FigureIndex, context.Figures.Count));
            // Pictures are keyed by the figure they precede, and any index past the last figure is
            // clamped to Figures.Count so they follow all figures. A key with no pictures yields
            // an empty sequence.
            void AddBitmaps(int figureIndex)
            {
                foreach (VectorBitmap bitmap in bitmaps[figureIndex])
                {
                    // The WPF matrix maps to SVG's matrix(a b c d e f) as M11, M12, M21, M22,
                    // OffsetX, OffsetY and is applied to the placed rect; aspect ratio none
                    // stretches the PNG to exactly that rect.
                    Matrix m = bitmap.Transform;
                    Add(new SvgImage
                    {
                        Href = "data:image/png;base64," + Convert.ToBase64String(bitmap.Png),
                        X = new SvgUnit((float)bitmap.Rect.X),
                        Y = new SvgUnit((float)bitmap.Rect.Y),
                        Width = new SvgUnit((float)bitmap.Rect.Width),
                        Height = new SvgUnit((float)bitmap.Rect.Height),
                        AspectRatio = new SvgAspectRatio(SvgPreserveAspectRatio.none),
                        Transforms = new SvgTransformCollection { new SvgMatrix(new List<float> { (float)m.M11, (float)m.M12, (float)m.M21, (float)m.M22, (float)m.OffsetX, (float)m.OffsetY }) },
                    }, bitmap.Clip);
                }
            }

            for (int i = 0; i < context.Figures.Count; i++)
            {
                // Pictures that precede figure i are emitted first, even when figure i is skipped
                // below, so none is lost.
                AddBitmaps(i);
                VectorFigure figure = context.Figures[i];
                if (figure.Points.Count < 2)
                {
                    continue;
                }

                var points = new SvgPointCollection();
                foreach (Point point in figure.Points)
                {
                    points.Add(new SvgUnit((float)point.X));
                    points.Add(new SvgUnit((float)point.Y));
                }

                // A closed figure becomes a polygon, whose outline returns to the first point; an
                // open one becomes a polyline.
                SvgVisualElement element = figure.Closed ? new SvgPolygon { Points = points } : new SvgPolyline { Points = points };
                // A figure without a fill or line style gets no paint for it, and stroke width 0
                // when it has no line style.
                element.Fill = figure.FillStyle == null ? SvgPaintServer.None : new SvgColourServer(ToDrawingColor(figure.FillStyle.Color));
                element.Stroke = figure.LineStyle == null ? SvgPaintServer.None : new SvgColourServer(ToDrawingColor(figure.LineStyle.Color));
                element.StrokeWidth = new SvgUnit((float)(figure.LineStyle?.Thickness ?? 0));
                Add(element, figure.Clip);
            }

            // Pictures drawn after the last figure.
            AddBitmaps(context.Figures.Count);

            // Texts come after all figures and pictures, so they lie on top of them in the SVG.
            foreach (VectorText text in context.Texts)
            {
                var element = new SvgText(text.Text)
                {
                    X = new SvgUnitCollection { new SvgUnit((float)text.Location.X) },
                    Y = new SvgUnitCollection { new SvgUnit((float)text.Location.Y) },
                    FontSize = new SvgUnit((float)text.Size),
                    FontFamily = text.FamilyName,
                    Fill = new SvgColourServer(ToDrawingColor(text.Color)),
                };
                if (text.Rotation != 0)
                {
                    // The text is rotated about its own location, in the canvas's degrees; an
                    // unrotated text gets no transform.
                    element.Transforms = new SvgTransformCollection { new SvgRotate((float)text.Rotation, (float)text.Location.X, (float)text.Location.Y) };
                }

                Add(element, text.Clip);
            }

            svg.Write(fileName);
        }

        private static System.Drawing.PointF ToPointF(Point point) => new System.Drawing.PointF((float)point.X, (float)point.Y);

        /// <summary>
        /// Alpha is kept, so translucent canvas colours stay translucent.
        /// </summary>
        private static System.Drawing.Color ToDrawingColor(Color color) => System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
    }
}
