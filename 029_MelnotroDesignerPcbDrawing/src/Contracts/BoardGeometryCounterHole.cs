using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardGeometryCounterHole
    {
        /// <summary>
        /// Gets the center.
        /// </summary>
        public Point Center { get; set; }

        /// <summary>
        /// Gets the radius of the top cilinder.
        /// </summary>
        public double RadiusTop { get; set; }

        /// <summary>
        /// Gets the radius of the bottom cilinder.
        /// </summary>
        public double RadiusBottom { get; set; }

        /// <summary>
        /// Gets inner radius.
        /// </summary>
        public double RadiusInner { get; set; }

        /// <summary>
        /// Gets the bounds of the hole.
        /// </summary>
        public Rect GetBounds()
        {
            // The bounds use the larger of the top and bottom radii and ignore RadiusInner. With
            // center (5,5), top 2 and bottom 3, this gives Rect(2,2,6,6).
            var largerRadius = System.Math.Max(RadiusTop, RadiusBottom);
            return new Rect(
                Center.X - largerRadius, Center.Y - largerRadius,
                largerRadius * 2, largerRadius * 2);
        }
    }
}
