using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// Copies of projected lines keep their height.
    /// </summary>
    public class DrawingLineCloneTests
    {
        [Fact]
        public void A_cloned_line_keeps_its_start_and_end_Z()
        {
            var line = new DrawingLine { Start = new Point(1, 2), End = new Point(3, 4), StartZ = 1.5, EndZ = -2 };

            var clone = line.Clone();

            Assert.Equal(1.5, clone.StartZ);
            Assert.Equal(-2, clone.EndZ);
        }
    }
}
