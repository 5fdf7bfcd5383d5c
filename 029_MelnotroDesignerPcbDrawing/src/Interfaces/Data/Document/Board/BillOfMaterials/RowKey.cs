using System;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials
{
    /// <summary>
    /// Identifies a BOM table row: a real row (a component line) or a virtual one, by its index.
    /// Two keys with the same type and index are equal.
    /// </summary>
    public class RowKey : IEquatable<RowKey>
    {
        public enum RowType
        {
            Real,
            Virtual
        }

        public RowKey(RowType rowItemType, int index)
        {
            RowItemType = rowItemType;
            Index = index;
        }

        public RowType RowItemType { get; }
        public int Index { get; }

        public bool Equals(RowKey other)
        {
            return other is not null && RowItemType == other.RowItemType && Index == other.Index;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as RowKey);
        }

        public override int GetHashCode()
        {
            return ((int)RowItemType * 397) ^ Index;
        }
    }
}
