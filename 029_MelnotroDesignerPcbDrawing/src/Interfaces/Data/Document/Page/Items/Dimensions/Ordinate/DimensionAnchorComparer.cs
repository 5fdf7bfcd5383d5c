using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate
{
    /// <summary>Creates a comparer to determine if anchors have the same attached item and same anchor type.</summary>
    public class DimensionAnchorComparer : IEqualityComparer<DimensionAnchor>
    {
        /// <summary>Determines whether the specified anchors are equal according to their <see cref="DimensionAnchor.SnapTargetItemId"/> and <see cref="DimensionAnchor.AnchorType"/>.</summary>
        public bool Equals(DimensionAnchor x, DimensionAnchor y)
        {
            // Two nulls are equal, one null is not; only then are the fields compared.
            bool leftNull = x == null, rightNull = y == null;
            if (leftNull != rightNull) return false;
            if (leftNull) return true;

            // Must compare the same fields that GetHashCode mixes, so equal anchors hash alike.
            return x.SnapTargetItemId == y.SnapTargetItemId && x.AnchorType == y.AnchorType && x.SnapId == y.SnapId;
        }

        /// <summary>Returns a hash code for the specified dim anchor.</summary>
        public int GetHashCode(DimensionAnchor obj)
        {
            // Throws on a null anchor, although Equals accepts null.
            return obj.SnapTargetItemId ^ (obj.SnapId?.GetHashCode() ?? 0) ^ (int)obj.AnchorType;
        }
    }
}
