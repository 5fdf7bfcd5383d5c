/*
 * Loads SVG drawings into WPF geometry, groups their shapes and renders them to PNG files, with a
 * static factory as the entry point. Each file is read twice: once for the width and height on its
 * <svg line, and once through CustomSVGReader. That reader ends lines at carriage returns and
 * turns decimal commas in path lines into points before SharpVectors converts the text into a
 * DrawingGroup. The group's GeometryDrawings are flattened and split into groups using an R-tree
 * and a priority queue. The group itself is what gets rendered, so fill colour changes on the
 * listed drawings show in the saved image.
 */
using Melnotro.Designer.Mechatronic.Plugin;
using Melnotro.Designer.Mechatronic.Contracts;
using ConcurrentPriorityQueue;
using Enyim.Collections;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using SharpVectors.Converters;
using SharpVectors.Renderers.Wpf;

namespace Melnotro.Designer.Mechatronic.Plugin
{
    public static class SVGModelFactory
    {
        /// <summary>
        /// Builds a model with overlap grouping, the same as the three-argument form with
        /// splitIntersectsBounds set to true.
        /// </summary>
        public static ISVGModel LoadSVGModel(string fileName)
        {
            return new SVGModel(fileName);
        }

        public static void ConvertToImage(string fromFilePath, string toFilePath)
        {
            // Any file reaching here is parsed as SVG, whatever its extension.
            var svgModel = new SVGModel(fromFilePath);
            // Layer SVGs are drawn in board units (1/10000 mil), so this scale gives one pixel a mil:
            // the page size's bitmap is 1000 dpi, and without it the bitmap is the drawing's size in mils.
            svgModel.SaveAsImage(toFilePath, 0.0001);
        }

        /// <summary>
        /// The NX/Creo/Inventor form: with splitIntersectsBounds the shapes are grouped by overlapping bounds as in
        /// the one-argument form, else they all stay in one group.
        /// </summary>
        public static ISVGModel LoadSVGModel(string fileName, bool splitIntersectsBounds, IErrorHandlingService errorHandlingService)
        {
            return new SVGModel(fileName, splitIntersectsBounds);
        }

        /// <summary>
        /// A decal image of a copper layer model: PNG files are copied as they are, SVG files are filled with the
        /// layer's colour for the model and rendered (as ConvertToImage does), other files are rendered as they are.
        /// </summary>
        public static void ConvertLayerModelSvgToPng(Board3dBodyModelData model, BoardCopperLayer layer, string resultFilePath, bool splitIntersectsBounds, IErrorHandlingService errorHandlingService)
        {
            var fromFilePath = model.ModelFilePath;
            // A missing model path is reported as an information message naming the model's
            // display name, or "unknown" when that is null.
            if (string.IsNullOrEmpty(fromFilePath))
                throw new InformationMessageException("Failed to create decal for '" + (model.ModelDisplayName ?? "unknown") + "' layer due to decal file is missing");
            if (string.IsNullOrEmpty(resultFilePath))
                throw new ArgumentException("resultFilePath");
            // The extension is compared lowercased, so ".SVG" and ".Png" take the same branches as
            // their lowercase forms.
            var ext = Path.GetExtension(fromFilePath).ToLower();
            if (ext == ".png")
                File.Copy(fromFilePath, resultFilePath, true);
            else if (ext == ".svg")
            {
                var svgModel = LoadSVGModel(fromFilePath, splitIntersectsBounds, errorHandlingService);
                var color = Core.Utils.ColorUtils.GetColorForModel(layer, model, errorHandlingService);
                // Only R, G and B are passed on, and UpdateFillColor makes every brush fully
                // opaque, so the colour's alpha does not reach the image.
                svgModel.UpdateFillColor(color.R, color.G, color.B);
                svgModel.SaveAsImage(resultFilePath, 0.0001);
            }
            else
                ConvertToImage(fromFilePath, resultFilePath);
        }
    }

    /// <summary>
    /// A StreamReader whose ReadLine rewrites decimal commas in path lines; BuildModel reads the
    /// whole file through it before SharpVectors sees the text.
    /// </summary>
    internal class CustomSVGReader : StreamReader
    {
        public CustomSVGReader(string filePath) : base(filePath)
        {
        }

        public override string ReadLine()
        {
            int c = Read();

            // Null is returned only at the end of the stream, so an empty file yields no lines.
            if (c == -1)
                return null;

            var buffer = new StringBuilder();

            while (c != -1)
            {
                // Only a carriage return ends a line; a lone line feed is appended like any other
                // character, so a file with only line feeds comes back as one line.
                if (c == 13)
                {
                    // A line feed right after the carriage return is consumed, so CRLF counts as
                    // one break.
                    if (10 == Peek())
                    {
                        Read();
                    }

                    // The test needs "<path" at the very start of the line, so an indented path
                    // element is returned unchanged.
                    var line = buffer.ToString();
                    // A line that writes its decimals with points uses commas only to separate
                    // numbers (as the reader's en-US culture reads them), so it is kept as it is.
                    if (line.StartsWith("<path") && !Regex.IsMatch(line, "\\.\\d"))
                    {
                        // Swaps a comma between two digits for a point, for example "1,5" becomes
                        // "1.5". In a path without decimal points this also joins list separators
                        // such as "1,2", so such paths have to write coordinates with spaces.
                        var reg = "(\\d),(\\d)";
                        return Regex.Replace(line, reg, "$1.$2");
                    }
                    else
                    {
                        return line;
                    }
                }

                buffer.Append((char)c);
                c = Read();
            }

            // The last line, when no carriage return follows it, is returned without the comma
            // rewriting.
            return buffer.ToString();
        }
    }

    /// <summary>
    /// Exported through MEF as an IProductSpecificFlags: the indexer is true only for PSF.Drill,
    /// and GetString gives null for every flag.
    /// </summary>
    [Export(typeof(IProductSpecificFlags))]
    class SW_PSF : IProductSpecificFlags
    {
        public bool this[PSF index]
        {
            get
            {
                if (PSF.Drill == index)
                    return true;

                return false;
            }
        }

        public string GetString(PSF flag)
        {
            return null;
        }
    }

    internal class SVGModel : ISVGModel
    {
        /// <summary>
        /// Groups of shapes from SeparateNonIntersectingGroupsBubble, or one merged list when
        /// splitting is off.
        /// </summary>
        private List<List<GeometryDrawing>> model;
        private Transform transform;
        /// <summary>
        /// The whole converted drawing; SaveAsImage renders this, not the lists.
        /// </summary>
        private DrawingGroup group;
        /// <summary>
        /// Width and height from the &lt;svg tag as plain numbers, 0 when absent or unparsable;
        /// only when both are positive do they set the PNG size.
        /// </summary>
        private double svg_width;
        private double svg_height;

        /// <summary>
        /// Sets the size fields and group as side effects, then returns the grouped shapes, so it
        /// must run before SaveToPng.
        /// </summary>
        private List<List<GeometryDrawing>> BuildModel(string filePath)
        {
            var settings = new WpfDrawingSettings()
            {
                IncludeRuntime = false,
                TextAsGeometry = true,
                OptimizePath = true,
                CultureInfo = new CultureInfo(1033),
            };

            // Takes the first line holding "<svg", or null when there is none. The attributes must
            // sit on that same line.
            var svgTag = File.ReadLines(filePath).FirstOrDefault(x => x.Contains("<svg"));
            if (!string.IsNullOrEmpty(svgTag))
            {
                // Split() with no arguments splits on whitespace, so width = "10" written with
                // spaces yields the token "width", whose last '=' part is itself and parses to 0.
                var svg = svgTag.Split();
                foreach (var entry in svg)
                {
                    // Only tokens beginning with "width" match, so stroke-width is not taken; a
                    // later matching token overwrites an earlier value.
                    if (entry.StartsWith("width"))
                    {
                        svg_width = ParseValue(entry.Split('=').Last());
                    }

                    if (entry.StartsWith("height"))
                    {
                        svg_height = ParseValue(entry.Split('=').Last());
                    }

                    // A zero or missing value keeps the scan going to the end of the tag's line.
                    if (svg_height > 0 && svg_width > 0)
                        break;
                }
            }

            var filecontent = new StringBuilder();
            using (var reader = new CustomSVGReader(filePath))
            {
                string s = null;
                while ((s = reader.ReadLine()) != null)
                {
                    // AppendLine rejoins the lines with Environment.NewLine, so the converter gets
                    // the comma-corrected text.
                    filecontent.AppendLine(s);
                }
            }

            using (var reader = new StringReader(filecontent.ToString()))
            {
                var converter = new SharpVectors.Converters.FileSvgReader(settings);
                // The drawings flattened from this group are the very objects it holds, which ties
                // recolouring to rendering.
                group = converter.Read(reader);

                var geometry = new List<GeometryDrawing>();
                FlatGeometry(group, ref geometry);
                transform = group.Transform;

                return SeparateNonIntersectingGroupsBubble(geometry);
            }
        }

        private double ParseValue(string v)
        {
            var nfi = CultureInfo.GetCultureInfo("en-US").NumberFormat;
            // With commas made points, "1,5" gives 1.5 but "1,000" gives 1; the pattern below has
            // no sign, so "-5" gives 5.
            v = v.Replace(',', '.');
            // Keeps only the number, for example "\"210mm\"" becomes "210". Text without a number
            // gives 0.
            v = Regex.Match(v, "[0-9]*\\.?[0-9]+").Value;
            if (double.TryParse(v, NumberStyles.Float | NumberStyles.AllowThousands, nfi, out var result))
                return result;

            return 0;
        }

        /// <summary>
        /// Queue entry for one shape: Intersected holds the R-tree hits for its truncated bounds,
        /// and Weight starts as their count, then drops by one each time one of those shapes is
        /// placed in a group.
        /// </summary>
        private class PriorityItem
        {
            GeometryDrawing geometry;
            int weight;
            IList<RTreeNode<PriorityItem>> intersected;

            public GeometryDrawing Geometry
            {
                get { return geometry; }
                set { geometry = value; }
            }
            public int Weight
            {
                get { return weight; }
                set { weight = value; }
            }
            public IList<RTreeNode<PriorityItem>> Intersected
            {
                get { return intersected; }
                set { intersected = value; }
            }
        }

        /// <summary>
        /// Places shapes in three phases. First, shapes whose weight reaches half of all shapes
        /// each get a group of their own. Next, each dequeued shape joins the first tree-backed
        /// group where no member's bounds contain or lie inside its own, or it starts a new group.
        /// Once a dequeued shape has weight 1, it and everything still queued go into one final
        /// group.
        /// </summary>
        private List<List<GeometryDrawing>> SeparateNonIntersectingGroupsBubble(List<GeometryDrawing> geometry)
        {
            var result = new List<List<GeometryDrawing>>();

            var queue = new ConcurrentPriorityQueue<PriorityItem, int>();
            var rtree = new RTree<PriorityItem>(9);

            var pqList = new List<PriorityItem>();

            var listRtrees = new List<RTree<GeometryDrawing>>();

            foreach (var entry in geometry)
            {
                var item = new PriorityItem { Geometry = entry, Weight = 0 };
                pqList.Add(item);
                // Each of X, Y, Width and Height is truncated to int separately: X 1.7 with Width
                // 2.6 spans 1 to 3, not 1.7 to 4.3, so overlap tests are coarse for small shapes.
                rtree.Insert(item, new Envelope(
                    (int)(entry.Bounds.X), (int)(entry.Bounds.Y),
                    (int)(entry.Bounds.X) + (int)(entry.Bounds.Width), (int)(entry.Bounds.Y) + (int)(entry.Bounds.Height)));
            }

            foreach (var entry in pqList)
            {
                var current = entry.Geometry;
                entry.Intersected = rtree.Search(
                    new Envelope((int)(current.Bounds.X), (int)(current.Bounds.Y),
                        (int)(current.Bounds.X) + (int)(current.Bounds.Width), (int)(current.Bounds.Y) + (int)(current.Bounds.Height)));
                // The hits can include the shape itself (the first phase skips it), so a shape
                // overlapping only itself has weight 1.
                entry.Weight = entry.Intersected.Count;
                queue.Enqueue(entry, entry.Weight);
            }

            List<GeometryDrawing> newGroup = null;
            while (queue.Count > 0)
            {
                var item = queue.Dequeue();
                var currentGeometry = item.Geometry;

                // Integer division: with 10 shapes a weight of 5 or more qualifies; with 3 or
                // fewer the threshold is at most 1, so every shape whose search found at least
                // itself gets its own group.
                if (item.Weight >= (geometry.Count / 2))
                {
                    newGroup = new List<GeometryDrawing>();
                    result.Add(newGroup);

                    // A null tree marks a fixed single-shape group that the next phase never
                    // fills.
                    listRtrees.Add(null);

                    newGroup.Add(currentGeometry);

                    foreach (var pointer in item.Intersected)
                    {
                        if (pointer.Data != item)
                        {
                            // Neighbours already dequeued are decremented too, but only those
                            // still queued get a new priority.
                            pointer.Data.Weight--;
                            if (queue.Contains(pointer.Data))
                            {
                                queue.UpdatePriority(pointer.Data, pointer.Data.Weight);
                            }
                        }
                    }
                }
                else
                {
                    // The item failing the threshold is put back so the next phase still sees it.
                    queue.Enqueue(item, item.Weight);
                    break;
                }
            }

            while (queue.Count > 0)
            {
                var item = queue.Dequeue();
                var current = item.Geometry;

                var contains = false;
                newGroup = null;
                RTree<GeometryDrawing> tree = null;

                if (item.Weight == 1)
                {
                    // The item is put back, so it and all shapes still queued land in the final
                    // shared group.
                    queue.Enqueue(item, item.Weight);
                    break;
                }

                for (var i = 0; i < result.Count; i++)
                {
                    var groupTree = listRtrees[i];
                    contains = groupTree == null;
                    if (!contains)
                    {
                        foreach (var pointer in groupTree.Search(new Envelope(
                            (int)(current.Bounds.X), (int)(current.Bounds.Y),
                            (int)(current.Bounds.X) + (int)(current.Bounds.Width), (int)(current.Bounds.Y) + (int)(current.Bounds.Height))))
                        {
                            // Only nesting blocks a group: shapes whose bounds merely overlap can
                            // share one, while a shape containing or inside a member's bounds
                            // tries the next group.
                            if (pointer.Data.Bounds.Contains(current.Bounds) || current.Bounds.Contains(pointer.Data.Bounds))
                            {
                                contains = true;
                                break;
                            }
                        }
                    }

                    if (!contains)
                    {
                        newGroup = result[i];
                        tree = listRtrees[i];
                        break;
                    }
                }

                if (newGroup == null)
                {
                    // No group accepted the shape, so it opens a new one with its own tree.
                    newGroup = new List<GeometryDrawing>();
                    result.Add(newGroup);
                    tree = new RTree<GeometryDrawing>(4);
                    listRtrees.Add(tree);
                }

                if (tree != null)
                {
                    tree.Insert(current, new Envelope((int)(current.Bounds.X), (int)(current.Bounds.Y),
                        (int)(current.Bounds.X) + (int)(current.Bounds.Width), (int)(current.Bounds.Y) + (int)(current.Bounds.Height)));
                }
                newGroup.Add(current);

                foreach (var pointer in item.Intersected)
                {
                    pointer.Data.Weight--;

                    if (queue.Contains(pointer.Data))
                    {
                        queue.UpdatePriority(pointer.Data, pointer.Data.Weight);
                    }
                }
            }

            // Add all elements that are still in the queue
            newGroup = new List<GeometryDrawing>();
            // The final group is added even when the queue is empty, so with no shapes at all the
            // result is one empty list.
            result.Add(newGroup);
            while (queue.Count > 0)
            {
                var item = queue.Dequeue();
                newGroup.Add(item.Geometry);
            }

            return result;
        }

        /// <summary>
        /// Collects GeometryDrawings depth first in child order. Transforms on the enclosing groups
        /// are not applied to the Bounds later used for grouping.
        /// </summary>
        private static void FlatGeometry(DrawingGroup group, ref List<GeometryDrawing> geometry)
        {
            foreach (var drawing in group.Children)
            {
                if (drawing is DrawingGroup gr)
                {
                    FlatGeometry(gr, ref geometry);
                }
                else if (drawing is GeometryDrawing gd)
                {
                    // Children that are neither a DrawingGroup nor a GeometryDrawing are skipped.
                    geometry.Add(gd);
                }
            }
        }

        /// <summary>
        /// Draws the group scaled from the origin into a 96-dpi bitmap, so one scaled unit is one
        /// pixel, then writes it as PNG, replacing any existing file.
        /// </summary>
        private void SaveToPng(DrawingGroup drawing, string filePath, double scale)
        {
            var drawingVisual = new DrawingVisual();
            using (var dc = drawingVisual.RenderOpen())
            {
                dc.PushTransform(new ScaleTransform(scale, scale));
                dc.DrawDrawing(drawing);
            }

            var dpi = 1000;
            // Without an SVG size the bitmap follows the drawing bounds, e.g. a width of
            // 50,000,000 units at scale 0.0001 gives 5000 pixels; an empty drawing gives 10 by 10.
            var width = drawing.Bounds.IsEmpty ? 10 : drawing.Bounds.Width * scale;
            var height = drawing.Bounds.IsEmpty ? 10 : drawing.Bounds.Height * scale;
            if (svg_height > 0 && svg_width > 0)
            {
                // svg uses mm scale, save using 1000 dpi
                height = (svg_height / 25.4) * dpi;
                // The sizes are taken as millimetres whatever unit the attribute named, and scale
                // does not enter: a width of 210 gives 210 / 25.4 × 1000 ≈ 8267.7, truncated to
                // 8267 pixels.
                width = (svg_width / 25.4) * dpi;
            }

            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap((int)width, (int)height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(drawingVisual);

            var encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmap));

            using (var stream = new FileStream(filePath, FileMode.Create))
                encoder.Save(stream);
        }

        private List<List<GeometryDrawing>> Model { get => model; set => model = value; }

        public SVGModel(string filePath)
        {
            Model = BuildModel(filePath);
        }

        public SVGModel(string filePath, bool splitIntersectsBounds) : this(filePath)
        {
            // The merged list keeps order: first-phase single shapes, then the nesting-free
            // groups, then the final group. Grouping still runs first.
            if (!splitIntersectsBounds)
                Model = new List<List<GeometryDrawing>> { Model.SelectMany(shapes => shapes).ToList() };
        }

        /// <summary>
        /// Exposes the lists the model holds, not copies, so callers see later colour changes.
        /// </summary>
        public IEnumerable<List<GeometryDrawing>> Geometry => model;

        public void UpdateFillColor(byte r, byte g, byte b)
        {
            foreach (var list in Model)
            {
                foreach (var drawing in list)
                {
                    // Each drawing gets its own opaque brush; since these drawings belong to
                    // group, the next SaveAsImage shows the new colour.
                    drawing.Brush = new SolidColorBrush(Color.FromArgb(255, r, g, b));
                }
            }
        }

        public void SaveAsImage(string filePath, double scale)
        {
            // Renders every drawing in group, whichever splitting was chosen.
            SaveToPng(group, filePath, scale);
        }
    }

    /// <summary>
    /// Contract the factory returns: recolour the shapes, render them to PNG, and read the grouped
    /// shapes.
    /// </summary>
    public interface ISVGModel
    {
        void UpdateFillColor(byte r, byte g, byte b);
        void SaveAsImage(string filePath, double scale);
        IEnumerable<List<GeometryDrawing>> Geometry { get; }
    }
}
