using System;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

/// <summary>
/// A bill of materials column: a component field (BomColumnType) or, for Parameters and Variation, the
/// schematic parameter or variation it names. Columns with the same type and parameter are equal, so a
/// column built again from its name finds its values (BomItemParametersDictionary keys on it).
/// </summary>
public class BomColumn : IEquatable<BomColumn>
{
    /// <summary>
    /// The line number ("Line #") column.
    /// </summary>
    public static BomColumn LineNumber { get; } = new BomColumn(BomColumnType.Index);

    public BomColumn(BomColumnType bomColumnType)
        : this(bomColumnType, 0, null)
    {
    }

    /// <summary>
    /// A component field column taken from a BOM source.
    /// </summary>
    public BomColumn(BomColumnType bomColumnType, TBomParameterSource? source)
        : this(bomColumnType, 0, null, source)
    {
    }

    public BomColumn(BomColumnType bomColumnType, int dataType, string schematicParameter, TBomParameterSource? source = null)
    {
        BomColumnType = bomColumnType;
        DataType = dataType;
        SchematicParameter = schematicParameter;
        Source = source;
    }

    public BomColumnType BomColumnType { get; }

    public int DataType { get; }

    public string SchematicParameter { get; }

    public TBomParameterSource? Source { get; }

    /// <summary>
    /// The column holds integer or floating-point values.
    /// </summary>
    public bool IsNumber => DataType == (int)TBomParameterType.ptInteger || DataType == (int)TBomParameterType.ptFloat;

    public BomColumn Clone() => new BomColumn(BomColumnType, DataType, SchematicParameter, Source);

    public bool Equals(BomColumn other)
    {
        return other is not null
            && BomColumnType == other.BomColumnType
            && string.Equals(SchematicParameter, other.SchematicParameter, StringComparison.Ordinal);
    }

    public override bool Equals(object obj) => Equals(obj as BomColumn);

    public override int GetHashCode() => ((int)BomColumnType * 397) ^ (SchematicParameter?.GetHashCode() ?? 0);

    public override string ToString() => this.GetDefaultName();
}
