using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Represents a additional designator position.
    /// </summary>
    public class DrawingComponentTypeDesignatorPosition : System.ICloneable
    {
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// Gets or sets the rotation.
        /// </summary>
        public double Rotation { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public DrawingComponentTypeDesignatorPosition Clone()
        {
            // Point is a struct, so this copy shares no state with the source.
            return new DrawingComponentTypeDesignatorPosition
            {
                Location = Location,
                Rotation = Rotation,
                Height = Height
            };
        }

        /// <summary>
        /// Explicit interface form so callers of the typed Clone get the concrete type without a
        /// cast.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }
}
