using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Thickness is the stroke width drawn along the arc, not a part of its radius.
    /// </summary>
    public class BoardGeometryArc
    {
        /// <summary>
        /// Gets or sets the center position of this arc.
        /// </summary>
        public Point Center { get; set; }

        /// <summary>
        /// Gets or sets the radius.
        /// </summary>
        public double Radius { get; set; }

        /// <summary>
        /// Gets or sets the start angle.
        /// </summary>
        public double StartAngle { get; set; }

        /// <summary>
        /// Gets or sets the end angle.
        /// </summary>
        public double EndAngle { get; set; }

        /// <summary>
        /// Gets or sets the thickness.
        /// </summary>
        public double Thickness { get; set; }
    }
}
