/*
 * Describes one bill-of-materials column as an immutable set of display settings: source pattern,
 * header name, width, alignment, optional sort order and data type. Instances are built either
 * directly or from a BomColumn and a width. Value equality covers those six settings, while the
 * "same real column" checks match on Name alone.
 */
using System;
using System.Diagnostics;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials
{
    [DebuggerDisplay("{SourcePattern} {Name} {Width}")]
    public class BomColumnInfo : ICloneable
    {
        public static bool operator ==(BomColumnInfo l, BomColumnInfo r) => Helper.Equals(l, r);
        public static bool operator !=(BomColumnInfo l, BomColumnInfo r) => !(l == r);

        /// <summary>
        /// True only when both are non-null and share the same Name. Width, alignment and the other
        /// settings are ignored, so two differently styled copies of one column still match.
        /// </summary>
        public static bool AseSameRealColumns(BomColumnInfo column1, BomColumnInfo column2) => 
            column1 != null && column2 != null && column1.Name == column2.Name;

        public BomColumnInfo(string sourcePattern, string name, double width, HorizontalAlignment align, 
            bool? order, int dataType)
        {
            SourcePattern = sourcePattern;
            Name = name;
            Width = width;
            Align = align;
            Order = order;
            DataType = dataType;
        }

        /// <summary>
        /// Starts centered with no sort order, then switches to left alignment for numeric columns.
        /// It also records the column's parameter source, which the first constructor leaves unset.
        /// </summary>
        public BomColumnInfo(BomColumn column, double width) : this (column.GetFullPatternName(), column.GetDefaultName(), width, 
            HorizontalAlignment.Center, null, column.DataType)
        {
            if (column.IsNumber)
                Align = HorizontalAlignment.Left;
            ParameterSource = column.Source;
        }

        public bool IsSameRealColumnAs(BomColumnInfo other) => AseSameRealColumns(this, other);

        internal string RealColumnId => Name;

        public string SourcePattern { get; }
        public string Name { get; }
        public double Width { get; }
        public HorizontalAlignment Align { get; }
        public bool? Order { get; }
        public int DataType { get; }
        public TBomParameterSource? ParameterSource { get; }

        public override bool Equals(object obj)
        {
            // ParameterSource is not compared, so columns that differ only there are equal.
            return obj is BomColumnInfo other &&
                SourcePattern == other.SourcePattern &&
                Width == other.Width &&
                Name == other.Name &&
                Align == other.Align &&
                Order == other.Order &&
                DataType == other.DataType;
        }

        /// <summary>
        /// Hashes a subset of the fields compared in Equals, so equal instances still hash alike.
        /// </summary>
        public override int GetHashCode() => 
            SourcePattern.GetHashCode() ^ Width.GetHashCode() ^ (Name?.GetHashCode() ?? 0) ^ Align.GetHashCode() ^ (Order?.GetHashCode() ?? 0);

        public BomColumnInfo Clone() => new BomColumnInfo(SourcePattern, Name, Width, Align, Order, DataType);

        object ICloneable.Clone() => Clone();
    }
}
