/*
 * Holds which dimension anchor an ordinate dimension uses, built from an anchor type, an item id
 * and a snap id. Equality and hashing compare all three values, so anchors with the same values
 * match in dictionaries and sets.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate
{
    public class Anchor : ICloneable
    {
        public static bool operator ==(Anchor l, Anchor r)
        {
            return Helper.Equals(l, r);
        }

        public static bool operator !=(Anchor l, Anchor r)
        {
            return !(l == r);
        }

        public Anchor(DimensionAnchorType anchorType, int itemId, string snapId)
        {
            AnchorType = anchorType;
            ItemId = itemId;
            SnapId = snapId;
        }

        /// <summary>
        /// Maps the source anchor's SnapTargetItemId to ItemId.
        /// </summary>
        public Anchor(DimensionAnchor dimensionAnchor)
            : this(dimensionAnchor.AnchorType, dimensionAnchor.SnapTargetItemId, dimensionAnchor.SnapId)
        {
        }

        public override bool Equals(object obj)
        {
            var item = obj as Anchor;
            if (item == null)
                return false;

            // string.Equals compares SnapId by ordinal value and treats two null snap ids as
            // equal.
            return AnchorType == item.AnchorType && ItemId == item.ItemId && string.Equals(SnapId, item.SnapId);
        }

        public override int GetHashCode()
        {
            // Combines the three fields by multiplying by 397 and XORing, and a null SnapId adds
            // 0.
            return ((int)AnchorType*397 ^ ItemId)*397 ^ (SnapId != null ? SnapId.GetHashCode() : 0);
        }

        public DimensionAnchorType AnchorType { get; private set; }

        public int ItemId { get; private set; }

        public string SnapId { get; private set; }

        public Anchor Clone()
        {
            return new Anchor(AnchorType, ItemId, SnapId);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
