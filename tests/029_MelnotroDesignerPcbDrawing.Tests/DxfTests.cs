/*
 * Round-trips DXF files through the Importers assembly. A hand-written inch drawing is read by
 * DxfFile, whose entities and unit are checked, and is imported by ImportersEntry onto a new
 * document's current sheet at 96 points per inch. The export writes what SheetRenderer draws for
 * each page into the temp file, and reading that file back checks for millimetres with y negated.
 * Each test instance owns one temp file, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Importers;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// DXF import into the current sheet and DXF export of what the sheets render (the Importers
    /// assembly the document actions load).
    /// </summary>
    public class DxfTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so each test gets
        /// its own temp file and removes it.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public void Dispose() => File.Delete(file);

        /// <summary>An inch drawing: a line, a closed polyline, a circle, an arc, a text and a point (not imported).</summary>
        private void WriteInchDrawing()
        {
            // The lines alternate DXF group codes and values. The header's $INSUNITS entry sets
            // the unit the reader reports as 25.4 mm, and the entities follow in the order the
            // read test expects.
            File.WriteAllLines(file, new[]
            {
                "0", "SECTION", "2", "HEADER", "9", "$INSUNITS", "70", "1", "0", "ENDSEC",
                "0", "SECTION", "2", "ENTITIES",
                "0", "LINE", "8", "0", "10", "0", "20", "0", "11", "1", "21", "0",
                "0", "LWPOLYLINE", "8", "0", "90", "3", "70", "1", "10", "0", "20", "1", "10", "1", "20", "1", "10", "1", "20", "2",
                "0", "CIRCLE", "8", "0", "10", "2", "20", "2", "40", "0.5",
                "0", "ARC", "8", "0", "10", "3", "20", "3", "40", "1", "50", "0", "51", "90",
                "0", "POINT", "8", "0", "10", "5", "20", "5",
                "0", "TEXT", "8", "0", "10", "1", "20", "3", "40", "0.25", "1", "Rev A", "50", "90",
                "0", "ENDSEC", "0", "EOF",
            });
        }

        [Fact]
        public void A_drawing_is_read_with_its_unit_and_its_lines_polylines_circles_arcs_and_texts()
        {
            WriteInchDrawing();
            DxfFile dxf = DxfFile.Read(file);

            Assert.Equal(25.4, dxf.MillimetresPerUnit);
            // The POINT entity is skipped, leaving five entities in file order; the closed
            // polyline keeps its three vertices, the third being (1, 2).
            Assert.Equal(new[] { DxfEntityKind.Line, DxfEntityKind.Polyline, DxfEntityKind.Circle, DxfEntityKind.Arc, DxfEntityKind.Text }, dxf.Entities.Select(e => e.Kind).ToArray());
            Assert.Equal(new[] { new Point(0, 0), new Point(1, 0) }, dxf.Entities[0].Points);
            Assert.True(dxf.Entities[1].Closed);
            Assert.Equal(new Point(1, 2), dxf.Entities[1].Points[2]);
            Assert.Equal(90, dxf.Entities[3].EndAngle);
            Assert.Equal("Rev A", dxf.Entities[4].Text);
            Assert.Equal(0.25, dxf.Entities[4].Height);
        }

        [WpfFact]
        public void An_imported_drawing_lands_on_the_current_sheet_in_points()
        {
            WriteInchDrawing();
            DrawingDocument document = DocumentFileTests.NewDocument();
            // ImportFromDxf gets the composed services through ImportersEntry and adds the file's
            // entities to the document passed in.
            new ImportersEntry(DocumentFileTests.Compose()).ImportFromDxf(file, document, false);

            var items = document.CurrentPage.Items;
            // The closed polyline of three corners gives three lines; an inch is 96 points.
            Assert.Equal(4, items.OfType<LineDocumentItem>().Count());
            Assert.Contains(items.OfType<LineDocumentItem>(), l => l.StartPoint == new Point(0, 0) && l.EndPoint == new Point(96, 0));
            // Scaling is 96 points per inch: the 0.5 inch radius gives 48, and the arc centre (3,
            // 3) gives (288, 288), with y not flipped.
            Assert.Equal(48, Assert.Single(items.OfType<CircleDocumentItem>()).Radius, 6);
            Assert.Equal(new Point(288, 288), Assert.Single(items.OfType<ArcDocumentItem>()).CenterPoint);
            Assert.Equal("Rev A", Assert.Single(items.OfType<TextDocumentItem>()).Text);
            Assert.True(document.IsModified);
        }

        [WpfFact]
        public void What_the_sheets_render_is_written_in_millimetres_with_y_up()
        {
            DrawingDocument document = DocumentFileTests.NewDocument();
            ExportDxf(document);

            DxfFile dxf = DxfFile.Read(file);
            Assert.Equal(1, dxf.MillimetresPerUnit);
            // The drawn line comes out as the one open polyline; the circle is the closed polyline
            // asserted below.
            DxfEntity line = dxf.Entities.Single(e => e.Kind == DxfEntityKind.Polyline && !e.Closed);
            // 96 points (an inch) from the left, 96 points down the canvas: 25.4 mm, y -25.4 mm.
            Assert.Equal(new[] { new Point(25.4, -25.4), new Point(50.8, -25.4) }, line.Points.Select(p => new Point(Math.Round(p.X, 6), Math.Round(p.Y, 6))));
            // The ellipse of radius 20 at (300, 300) is written as a closed polyline of more than
            // eight vertices.
            Assert.True(dxf.Entities.Single(e => e.Kind == DxfEntityKind.Polyline && e.Closed).Points.Count > 8);
            Assert.Equal("A1", dxf.Entities.Single(e => e.Kind == DxfEntityKind.Text).Text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportDxf(DrawingDocument document)
        {
            new ImportersEntry(DocumentFileTests.Compose()).ExportToDxf(file, new SheetRenderer(document));
        }

        /// <summary>
        /// The document's renderer (in the plug-in, its WPF drawing control) as the export sees it:
        /// each sheet draws a line, a circle and a text (or what it is given to draw) into the context it is given.
        /// </summary>
        internal class SheetRenderer : IDrawingDocumentRenderer
        {
            /// <summary>
            /// This drawing runs for each page; the default draws a line, a circle and "A1".
            /// </summary>
            private readonly Action<DrawingContextWrapper> draw;

            public SheetRenderer(DrawingDocument document, Action<DrawingContextWrapper> draw = null)
            {
                Document = document;
                this.draw = draw ?? DrawLineCircleAndText;
            }

            public DrawingDocument Document { get; }
            public double ZoomLevel { get; set; }
            public Point ScrollOffset => default;
            public IDrawingDocumentUI OwnerUI => null;
            public FrameworkElement Control => null;

            public DrawingHitTestResult HitTest(Point windowPoint, DrawingHitTestOptions options = DrawingHitTestOptions.None) => throw new NotSupportedException();
            public IDrawingPageRenderer GetPageRenderer(DrawingDocumentPage page) => throw new NotSupportedException();

            /// <summary>
            /// Every page gets the same drawing. With NewDocument's single page, each shape is
            /// exported once, and the Single lookups in the export test rely on that.
            /// </summary>
            public void RenderToWrapper(DrawingContextWrapper drawingContext)
            {
                foreach (DrawingDocumentPage page in Document.Pages)
                    RenderToWrapper(drawingContext, page);
            }

            public void RenderToWrapper(DrawingContextWrapper drawingContext, DrawingDocumentPage page) => draw(drawingContext);

            private static void DrawLineCircleAndText(DrawingContextWrapper drawingContext)
            {
                var style = new LineStyle { Thickness = 1 };
                // The line runs from (96, 96) to (192, 96) in points: one and two inches right,
                // one inch down. The export writes it as (25.4, -25.4) to (50.8, -25.4).
                drawingContext.DrawLine(new Point(96, 96), new Point(192, 96), style);
                var geometry = drawingContext.CreateStreamGeometry();
                geometry.AddEllipse(new Point(300, 300), new Size(20, 20), false);
                geometry.Draw(style);
                drawingContext.DrawText("A1", new Point(10, 500), new Contracts.FontStyle("Arial", 12), System.Windows.Media.Colors.Black);
            }
        }
    }
}
