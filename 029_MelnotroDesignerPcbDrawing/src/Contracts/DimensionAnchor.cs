using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>Specifies the way a <see cref="LinearDimension"/> or another <see cref="Dimension"/> point is anchored.</summary>
    public class DimensionAnchor : ICloneable
    {
        /// <summary>Specifies the anchoring method.</summary>
        public DimensionAnchorType AnchorType { get; set; }

        /// <summary>Specifies the hard point location on the page when it is anchored using the <see cref="DimensionAnchorType.PointOnPage"/> method.</summary>
        public Point PointOnPage { get; set; }

        /// <summary>Dim anchor snap target item's ID (0-based index if it's a <see cref="DrawingSnapPrimitive"/>.</summary>
        public int SnapTargetItemId { get; set; }

        /// <summary>Dim anchor snap target ID (it's a <see cref="DrawingSnapPrimitive"/> unique ID.</summary>
        public string SnapId { get; set; }

        /// <summary>
        /// A shallow copy is enough because every field is a value type or an immutable string.
        /// </summary>
        public DimensionAnchor Clone()
        {
            return (DimensionAnchor)MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
