/*
 * Checks three pieces of drawing geometry on small inputs: the points FigureInfo traces for an
 * arc, the snap anchor service's projection onto a rectangle, and the triangle hit test on Point.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using DirectXHelper.BoardRendering;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// Drawing geometry and snap anchors on plain input: a clockwise arc, a rectangle snap, a point inside a small
    /// triangle.
    /// </summary>
    public class GeometryAndSnapTests
    {
        [Fact]
        public void A_clockwise_arc_is_traced_from_its_start_to_its_end()
        {
            var figure = new FigureInfo(null, false, false);
            // On a unit circle about the origin, the point at angle π has X = -1 and the opposite
            // side has X = 1, so the first and last traced points show where tracing starts and
            // ends.
            figure.AddEllipse(new Point(0, 0), 1, 1, Math.PI, -Math.PI, true, true);

            Assert.Equal(-1, figure.Points.First().X, 6);
            Assert.Equal(1, figure.Points.Last().X, 6);
        }

        [Fact]
        public void An_anchor_moved_onto_a_rectangle_snap_lands_on_the_nearest_edge()
        {
            // The anchor service is exported, not public: made from its own part alone.
            var part = typeof(ISnapAnchorService).Assembly.GetType("Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SnapAnchorService");
            var service = new CompositionContainer(new TypeCatalog(part)).GetExportedValue<ISnapAnchorService>();
            var snap = new DrawingSnapPrimitive
            {
                SnapType = DrawingSnapType.Rectangle,
                Points = new[] { new Point(0, 0), new Point(10, 0), new Point(10, 10), new Point(0, 10) }
            };

            // From (5, 9) the edges lie 9 (top), 1 (bottom) and 5 (left and right) away, so the
            // bottom edge y = 10 is nearest.
            Assert.Equal(new Point(5, 10), service.GetSnapProjectionScreenPoint(new Point(5, 9), snap));
        }

        [Fact]
        public void A_point_inside_a_triangle_with_fractional_corners_hits_it()
        {
            // A point is inside when x / 0.2 + y / 0.3 ≤ 1; here that sum is 0.5 + 0.33 = 0.83.
            Assert.True(new Point(0.1, 0.1).HitTestTriangle(new Point(0, 0), new Point(0.2, 0), new Point(0, 0.3)));
        }
    }
}
