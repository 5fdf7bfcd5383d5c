/*
 * Exports a baseline whose outline reaches below zero and imports it again, checking that the
 * loaded board is moved to positive coordinates with the shift recorded, while the exported board
 * is left unchanged.
 */
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
using Xunit;

namespace Melnotro.Designer.EdmdCollaboration.Tests
{
    public class TranslationTests
    {
        [Fact]
        public void Baseline_with_an_outline_below_zero_is_moved_to_positive_coordinates_and_the_shift_kept()
        {
            using (var exchange = new Exchange())
            {
                var board = Boards.Make();
                // The outline's lowest corner is (-2000000, -1000000), which is -200 mil by -100
                // mil.
                board.BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { Boards.Rect(-2000000, -1000000, 8000000, 7000000) } };
                board.BoardLayers = new[] { new BoardLayer { Name = "Top Layer", LayerType = BoardLayerType.Signal, Thickness = 14000 } };
                string file = exchange.Save(board, "MCAD Baseline.idx", DataExportReason.ExportBaseline);

                var read = exchange.Load(file, DataImportReason.ImportBaseline);

                // The translation is the negated lowest corner: (2000000, 1000000).
                Assert.Equal(new BoardPoint(2000000, 1000000), read.CoordinateSystemTranslation);
                // R1 moves by that shift: (1000000 + 2000000, 2000000 + 1000000) = (3000000,
                // 3000000).
                Assert.Equal(new BoardPoint(3000000, 3000000), read.GetBoardObjectByDesignator("R1").Location);
                // The source board keeps its original location, so the export does not shift it in
                // place.
                Assert.Equal(new BoardPoint(1000000, 2000000), board.GetBoardObjectByDesignator("R1").Location);
            }
        }
    }
}
