/*
 * Checks VectorClip's nesting, cutting and containment on squares, and an SVG export of a sheet
 * drawn with a clip. ExportSvg renders a sheet through the DXF tests' SheetRenderer and exports it
 * to a temporary file. The test reads that file back as XML and deletes it afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Importers;
using Melnotro.Designer.PcbDrawing.Interfaces.UI;
using Xunit;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// The vector exports' clips (the board outline around a layer, a detail view's area) and pictures.
    /// </summary>
    public class VectorExportTests
    {
        /// <summary>
        /// The corners run in order from (left, top) around a square with the given side.
        /// </summary>
        private static Point[] Square(double left, double top, double side) =>
            new[] { new Point(left, top), new Point(left + side, top), new Point(left + side, top + side), new Point(left, top + side) };

        [Fact]
        public void A_clip_within_another_is_their_overlap_and_a_line_crossing_it_is_cut_at_its_border()
        {
            VectorClip outer = VectorClip.Within(null, new[] { Square(0, 0, 100) });
            // The outer square spans 0 to 100 and this one spans 50 to 150 on both axes, so their
            // overlap is 50 to 100.
            VectorClip clip = VectorClip.Within(outer, new[] { Square(50, 50, 100) });

            // The line at y = 60 runs from x = 0 to 200 and keeps only the part from 50 to 100, as
            // a single run.
            var run = Assert.Single(clip.Cut(new[] { new Point(0, 60), new Point(200, 60) }, false));
            Assert.Equal(new[] { 50.0, 100.0 }, run.Select(p => p.X).OrderBy(x => x));
            Assert.True(clip.Contains(new Point(60, 60)));
            // The point (120, 120) lies only in the inner square, and (10, 10) lies only in the
            // outer one.
            Assert.False(clip.Contains(new Point(120, 120)));
            Assert.False(clip.Contains(new Point(10, 10)));
        }

        [WpfFact]
        public void An_svg_export_clips_what_is_drawn_within_a_clip_and_embeds_its_pictures()
        {
            // The temporary name gets an .svg extension for the export.
            string file = Path.ChangeExtension(Path.GetTempFileName(), ".svg");
            try
            {
                ExportSvg(file);
                XNamespace svg = "http://www.w3.org/2000/svg", xlink = "http://www.w3.org/1999/xlink";
                XElement root = XDocument.Load(file).Root;

                Assert.Equal("clip1", Assert.Single(root.Elements(svg + "clipPath")).Attribute("id").Value);
                // Groups that refer to clip1 hold what was drawn between PushClip and PopClip.
                var clipped = root.Elements(svg + "g").Where(g => (string)g.Attribute("clip-path") == "url(#clip1)").SelectMany(g => g.Elements()).ToList();
                Assert.Contains(clipped, e => e.Name == svg + "polyline");
                // The bitmap is embedded as a base64 PNG data URI.
                string picture = (string)Assert.Single(clipped, e => e.Name == svg + "image").Attribute(xlink + "href");
                Assert.StartsWith("data:image/png;base64,", picture);
                // The line drawn after PopClip is the only polyline directly under the root.
                Assert.Single(root.Elements(svg + "polyline"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A sheet that draws a line and a picture within a square clip, and a line after it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ExportSvg(string file)
        {
            var renderer = new DxfTests.SheetRenderer(DocumentFileTests.NewDocument(), context =>
            {
                var style = new LineStyle { Thickness = 1 };
                var square = context.CreateStreamGeometry();
                square.AddRectangle(new Rect(0, 0, 100, 100), true);
                context.PushClip(square);
                context.DrawLine(new Point(50, 50), new Point(150, 50), style);
                IDisposable cache = null;
                context.DrawBitmap(new Rect(10, 10, 20, 20), new Bitmap(2, 2), ref cache);
                context.PopClip();
                context.DrawLine(new Point(50, 150), new Point(150, 150), style);
            });
            new ImportersEntry(DocumentFileTests.Compose()).ExportToSvg(file, renderer, PageExportMode.SinglePagePerFile, out _);
        }
    }
}
