/*
 * These tests check that a polyline's hash code still works when its segments' hash codes sum past
 * int range. They also check that it gives the same value on repeated calls.
 */
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Xunit;

namespace Melnotro.Ipc2581.Tests
{
    public class ShapeHashTests
    {
        [Fact]
        public void A_shape_whose_segment_hashes_add_up_past_int_range_still_hashes()
        {
            // A ten-segment zigzag between two corners of a 10 x 10 inch area (1e8 internal units).
            var near = new BoardPoint(new InternalMeasure(0), new InternalMeasure(0));
            var far = new BoardPoint(new InternalMeasure(100000000), new InternalMeasure(100000000));
            var width = new InternalMeasure(100000);
            var shape = new Polyline();
            for (int i = 0; i < 10; i++)
            {
                shape.ContourSegments.Add(i % 2 == 0 ? new Line(near, far, width) : new Line(far, near, width));
            }
            // This guards the premise that the segment hashes, summed as long, really exceed
            // int.MaxValue. Without it the test could pass without ever reaching that range.
            Assert.True(shape.ContourSegments.Sum(s => (long)s.GetHashCode()) > int.MaxValue);

            // Two equal calls show the hash returns without throwing and is repeatable.
            Assert.Equal(shape.GetHashCode(), shape.GetHashCode());
        }
    }
}
