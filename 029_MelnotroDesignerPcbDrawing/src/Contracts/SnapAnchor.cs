using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Where an item attaches: a free point on the page, or a snap (SnapTargetItemId + snap id) on
    /// another drawing item, with an offset from that snap point.
    /// </summary>
    public class SnapAnchor : ICloneable, IEquatable<SnapAnchor>
    {
        public SnapAnchorType AnchorType { get; set; }
        public Point AnchorPoint { get; set; }

        /// <summary>
        /// Height of the anchor point, from the snap's PointsZ (the 3D view dimensions measure along it).
        /// </summary>
        public double AnchorPointZ { get; set; }
        public Vector SnapPointOffset { get; set; }
        public int SnapTargetItemId { get; set; }

        /// <summary>
        /// The snap id as stored, kept until the snap is bound to a target primitive again.
        /// </summary>
        public string UnparsedSnapId { get; set; }

        public DrawingSnapDesignation UnparsedSnapDesignation { get; set; }
        public DrawingSnapPrimitive Snap { get; set; }

        public SnapAnchor Clone()
        {
            var clone = (SnapAnchor)MemberwiseClone();
            clone.Snap = (DrawingSnapPrimitive)Snap?.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(SnapAnchor other)
        {
            if (other is null)
            {
                return false;
            }

            return AnchorType == other.AnchorType &&
                   AnchorPoint == other.AnchorPoint &&
                   SnapPointOffset == other.SnapPointOffset &&
                   SnapTargetItemId == other.SnapTargetItemId &&
                   UnparsedSnapId == other.UnparsedSnapId;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SnapAnchor);
        }

        public override int GetHashCode()
        {
            return AnchorType.GetHashCode() ^ AnchorPoint.GetHashCode() ^ SnapTargetItemId ^ (UnparsedSnapId?.GetHashCode() ?? 0);
        }
    }
}
