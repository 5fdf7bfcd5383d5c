/*
 * Round-trips a board placement through the host's transform: a world transform built from board
 * data is read back with SwComponents for rotation, side and x/y location, and the z translation
 * is checked as the depth from the side's surface.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin;
using SolidWorks.StandIn;
using Xunit;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Tests
{
    /// <summary>
    /// A component placed from board data reads back as the same placement (SwTransform writes what
    /// SwComponents.GetComponentPlacement reads), on either side of the board.
    /// </summary>
    public class PlacementTests
    {
        [Theory]
        [InlineData(BoardComponentPlacement.Top, 30.0, 2000)]
        [InlineData(BoardComponentPlacement.Top, -120.0, 0)]
        [InlineData(BoardComponentPlacement.Bottom, 45.0, 1500)]
        public void Placement_written_to_the_host_reads_back_the_same(BoardComponentPlacement side, double rotation, int depth)
        {
            // These static converters are shared with other tests, so they are set again here; one
            // board unit is 2.54e-9 m.
            SwUnitConverter.PcbToSw = c => c * 2.54e-9;
            SwUnitConverter.SwToPcb = m => (int)System.Math.Round(m / 2.54e-9);
            var zRange = new BoardZRange(16000, 0);
            var placement = new BoardObjectPlacementData
            {
                Location = new BoardPoint(1250000, -340000, depth),
                Placement = side,
                Rotation = rotation
            };

            // The transform is flattened to an array, and element 11 holds the z translation
            // checked at the end.
            var array = SwTransform.GetTransformMatrixAsArray(SwTransform.GetWorldTransformFromBoardLocation(zRange, placement, false));
            SwComponents.ComponentRotationRadians(array, out var readRotation, out var readSide);
            var location = SwComponents.ComponentLocation2d(array);

            Assert.Equal(side, readSide);
            // IEEERemainder by 2π compares angles modulo a full turn, so -120° still matches
            // whatever equivalent angle is read back. The comparison uses 6 decimal places.
            Assert.Equal(0, System.Math.IEEERemainder(readRotation - MathUtilities.DegreesToRadians(rotation), 2 * System.Math.PI), 6);
            Assert.Equal(1250000, SwUnitConverter.SwToPcb(location.Item1));
            Assert.Equal(-340000, SwUnitConverter.SwToPcb(location.Item2));
            var surface = side == BoardComponentPlacement.Top ? zRange.ZTop : zRange.ZBottom;
            // Depth is measured inward from the side's surface: below the top surface for Top, and
            // above the bottom surface for Bottom.
            Assert.Equal(side == BoardComponentPlacement.Top ? surface - depth : surface + depth, SwUnitConverter.SwToPcb(array[11]));
        }
    }
}
