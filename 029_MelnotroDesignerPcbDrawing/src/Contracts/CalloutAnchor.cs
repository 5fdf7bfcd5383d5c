using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>Specifies the way a <see cref="Callout"/> point is anchored.</summary>
    public class CalloutAnchor : ICloneable
    {
        /// <summary>Specifies the anchoring method.</summary>
        public CalloutAnchorType AnchorType { get; set; }

        /// <summary>Specifies the location of the callout on the page when it is anchored using the <see cref="CalloutAnchorType.PointOnPage"/> method.</summary>
        public Point PointOnPage { get; set; }

        /// <summary>Specifies the anchor point within the content of the assigned item.</summary>
        public Point ContentPoint { get; set; }

        /// <summary>Specifies the snap point offset used during callout anchoring.</summary>
        public Vector SnapPointOffset { get; set; }
        
        /// <summary>Callout anchor snap target item's ID (0-based index if it's a <see cref="DrawingSnapPrimitive"/>.</summary>
        public int SnapTargetItemId { get; set; }

        /// <summary>Callout anchor snap target ID (it's a <see cref="DrawingSnapPrimitive"/> unique ID.</summary>
        public string SnapId { get; set; }

        /// <summary>
        /// A shallow copy is enough because every field is a value type or an immutable string.
        /// </summary>
        public CalloutAnchor Clone()
        {
            return (CalloutAnchor)MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
