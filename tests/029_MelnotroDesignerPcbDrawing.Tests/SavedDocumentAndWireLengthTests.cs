/*
 * Saves documents through the composed serialization service into memory and loads them back,
 * checking that items and their styles survive. A last test checks harness wire lengths on a small
 * bundle graph.
 */
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// The drawing document's file (what a save keeps) and the harness wire lengths.
    /// </summary>
    public class SavedDocumentAndWireLengthTests
    {
        /// <summary>
        /// Writes the document and reads it back through one serializer from the composed
        /// container, all within a memory stream.
        /// </summary>
        private static DrawingDocument SaveAndLoad(DrawingDocument document)
        {
            var serializer = DocumentFileTests.Compose().Resolve<IDataSerializationService>();
            using (var stream = new MemoryStream())
            {
                serializer.SaveDocument(document, stream);
                // The stream is rewound to its start, or the load would begin at the end of what
                // was written.
                stream.Position = 0;
                return serializer.LoadDocument(stream);
            }
        }

        [WpfFact]
        public void A_document_with_a_rectangle_is_saved_and_read_back_with_the_rectangles_line_style()
        {
            DrawingDocument document = DocumentFileTests.NewDocument();
            document.Pages[0].Items.Add(new RectangleDocumentItem(document) { Rect = new Rect(10, 10, 100, 50), LineStyle = new LineStyle { Thickness = 3 } });

            // Single shows that the round trip neither drops the rectangle nor adds items to the
            // page.
            var rectangle = Assert.IsType<RectangleDocumentItem>(Assert.Single(SaveAndLoad(document).Pages[0].Items));
            Assert.Equal(3, rectangle.LineStyle.Thickness);
        }

        [WpfFact]
        public void Arcs_circles_and_regions_keep_their_line_and_fill_styles_through_a_save()
        {
            DrawingDocument document = DocumentFileTests.NewDocument();
            var items = document.Pages[0].Items;
            // Each item gets its own thickness, so each value read back can only have come from
            // that item.
            items.Add(new ArcDocumentItem(document) { CenterPoint = new Point(50, 50), Radius = 20, StartAngle = 0, EndAngle = 90, LineStyle = new LineStyle { Thickness = 4 } });
            items.Add(new CircleDocumentItem(document) { Center = new Point(150, 50), Radius = 20, LineStyle = new LineStyle { Thickness = 5 }, FillStyle = new FillStyle { Color = Colors.Red } });
            items.Add(new RegionDocumentItem(document) { LineStyle = new LineStyle { Thickness = 6 }, FillStyle = new FillStyle { Color = Colors.Blue } });

            // OfType and Single pick each item by its kind, so the checks do not depend on the
            // order the items load in.
            var loaded = SaveAndLoad(document).Pages[0].Items;
            Assert.Equal(4, loaded.OfType<ArcDocumentItem>().Single().LineStyle.Thickness);
            var circle = loaded.OfType<CircleDocumentItem>().Single();
            Assert.Equal(5, circle.LineStyle.Thickness);
            Assert.Equal(Colors.Red, circle.FillStyle.Color);
            var region = loaded.OfType<RegionDocumentItem>().Single();
            Assert.Equal(6, region.LineStyle.Thickness);
            Assert.Equal(Colors.Blue, region.FillStyle.Color);
        }

        [WpfFact]
        public void A_board_whose_assembly_part_list_is_empty_is_saved_and_read_back()
        {
            // A file that stored no parts reads back with a null list; the next save must not fail on it.
            DrawingDocument document = DocumentFileTests.NewDocument();
            // Parts is left unset on the new MbaInformation.
            document.BoardData.MbaInfo = new MbaInformation();

            Assert.Null(SaveAndLoad(document).BoardData.MbaInfo.Parts);
        }

        [Fact]
        public void A_wire_length_between_two_connection_points_is_the_shortest_way_along_the_bundles()
        {
            var layout = new LayoutDrawingInformation();
            // Every id the bundles name is registered as a connection point first.
            foreach (var id in new[] { "A", "B", "C" })
                layout.ConnectionPoints[id] = new ConnectionPointInfo { Id = id };
            // The bundles join A–B (length 10), B–C (length 1) and A–C (length 20).
            layout.AddBundle(new HarnessBundleInfo { Length = 10, EndVertexConnectionPontId1 = "A", EndVertexConnectionPontId2 = "B" });
            layout.AddBundle(new HarnessBundleInfo { Length = 1, EndVertexConnectionPontId1 = "B", EndVertexConnectionPontId2 = "C" });
            layout.AddBundle(new HarnessBundleInfo { Length = 20, EndVertexConnectionPontId1 = "A", EndVertexConnectionPontId2 = "C" });

            // The direct A–C bundle is 20, while going from A to B to C is 10 + 1 = 11, so the
            // shortest way, 11, is expected.
            Assert.Equal(11, layout.DistanceBetweenConnectionPoints("A", "C"));
        }
    }
}
