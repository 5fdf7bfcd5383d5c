/*
 * Two xUnit facts give lines different nonzero StartZ and EndZ values, clone them either alone or
 * inside a ProjectionDrawingData, and compare the heights on the copy.
 */
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// Copies of projected lines keep their height: a line alone and the lines of a projection drawing.
    /// </summary>
    public class DrawingLineCloneTests
    {
        [Fact]
        public void A_cloned_line_keeps_its_start_and_end_Z()
        {
            // Distinct values, one of them negative, so a copy that swapped, zeroed or dropped the
            // sign of either Z fails.
            var line = new DrawingLine { Start = new Point(1, 2), End = new Point(3, 4), StartZ = 1.5, EndZ = -2 };

            var clone = line.Clone();

            Assert.Equal(1.5, clone.StartZ);
            Assert.Equal(-2, clone.EndZ);
        }

        [Fact]
        public void A_cloned_projection_drawing_keeps_the_Z_of_its_lines()
        {
            var data = new ProjectionDrawingData
            {
                DrawingLines = new[] { new DrawingLine { Start = new Point(0, 0), End = new Point(5, 0), StartZ = 0.8, EndZ = 1.6 } }
            };

            // Single also checks that the cloned drawing still holds exactly one line.
            var line = data.Clone().DrawingLines.Single();

            Assert.Equal(0.8, line.StartZ);
            Assert.Equal(1.6, line.EndZ);
        }
    }
}
