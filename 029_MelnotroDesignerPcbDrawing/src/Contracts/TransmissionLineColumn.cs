/*
 * Describes one column of a transmission-line table: its type, visibility, width, order, alignment
 * and caption, and how it turns a TransmissionLineInfo into cell text. CreateAllColumns builds one
 * column for every TransmissionLineColumnType value. GetRowValue picks the line's field by the
 * column's Type and formats lengths through the measurement units service. Clone and the equality
 * members use the same six properties, so a clone compares equal to its source.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using System;
using System.Globalization;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Units;
using Melnotro.Designer.PcbDrawing.Interfaces.Units.MeasurementUnitsService;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class TransmissionLineColumn : ICloneable, IEquatable<TransmissionLineColumn>
{
    private const string ImpedanceFormat = "F2";

    /// <summary>
    /// The visible flag is applied to every column; width and alignment keep their defaults.
    /// </summary>
    public static TransmissionLineColumn[] CreateAllColumns(bool visible)
    {
        var types = Enum.GetValues(typeof(TransmissionLineColumnType));
        var result = new TransmissionLineColumn[types.Length];
        // Enum.GetValues lists values sorted by their underlying number, so the array follows enum
        // order.
        for (var i = 0; i < types.Length; i++)
        {
            var type = (TransmissionLineColumnType)types.GetValue(i);
            result[i] = new TransmissionLineColumn(type) { Visible = visible };
        }
        return result;
    }

    /// <summary>
    /// Order starts as the enum's integer value, so default columns sort in declaration order, and
    /// Caption starts as the enum's description text.
    /// </summary>
    public TransmissionLineColumn(TransmissionLineColumnType type)
    {
        Type = type;
        Order = (int)type;
        Caption = type.GetEnumDescription();
    }

    public TransmissionLineColumnType Type { get; private set; }
    public bool Visible { get; set; }
    public double Width { get; set; }
    public int Order { get; set; }
    public HorizontalAlignment Align { get; set; }
    public string Caption { get; set; }

    public string GetRowValue(TransmissionLineInfo line, IMeasurementUnitsService measurementUnitsService, IUnitsProperties units)
    {
        switch (Type)
        {
            case TransmissionLineColumnType.Id:
                return line.Id.ToString();
            case TransmissionLineColumnType.LineType:
                return line.LineType;
            case TransmissionLineColumnType.TargetImpedance:
                return line.TargetImpedance.ToString();
            case TransmissionLineColumnType.CalculatedImpedance:
                // Always two decimals with a period, whatever the user's culture: 50.456 becomes
                // "50.46".
                return line.CalculatedImpedance.ToString(ImpedanceFormat, CultureInfo.InvariantCulture);
            case TransmissionLineColumnType.TraceLayer:
                return line.TraceLayer;
            case TransmissionLineColumnType.LowerTraceWidth:
                return measurementUnitsService.ToLengthString(line.LowerTraceWidth, units);
            case TransmissionLineColumnType.UpperTraceWidth:
                return measurementUnitsService.ToLengthString(line.UpperTraceWidth, units);
            case TransmissionLineColumnType.Gap:
                // A zero gap shows as an empty cell rather than a formatted zero length.
                return line.Gap == 0 ? string.Empty : measurementUnitsService.ToLengthString(line.Gap, units);
            case TransmissionLineColumnType.ReferenceLayers:
                // A null list gives a null cell, not an empty string; layers are joined without
                // spaces, as in "L2,L4".
                return line.ReferenceLayers is not null ? string.Join(",", line.ReferenceLayers) : null;
            case TransmissionLineColumnType.SubStack:
                return line.SubStack;
            case TransmissionLineColumnType.Clearance:
                return measurementUnitsService.ToLengthString(line.Clearance, units);
            case TransmissionLineColumnType.TargetTolerance:
                return line.TargetTolerance;
            default:
                // Any type without a case here gives an empty cell.
                return string.Empty;
        }
    }

    object ICloneable.Clone()
        => Clone();

    public TransmissionLineColumn Clone()
    {
        // The constructor resets Order and Caption from the type, so the initializer copies them
        // back to keep any edited values.
        return new TransmissionLineColumn(Type)
        {
            Visible = Visible,
            Align = Align,
            Width = Width,
            Order = Order,
            Caption = Caption
        };
    }

    public bool Equals(TransmissionLineColumn other)
    {
        if (other == null) return false;
        return Type == other.Type && Caption == other.Caption && Order == other.Order && Width == other.Width && Align == other.Align && Visible == other.Visible;
    }

    public override bool Equals(object obj)
        => Equals(obj as TransmissionLineColumn);

    /// <summary>
    /// Hashes the same six properties Equals compares, so equal columns get equal hashes.
    /// </summary>
    public override int GetHashCode()
        => Type.GetHashCode() ^ Caption.GetHashCode() ^ Order.GetHashCode() ^ Width.GetHashCode() ^ Align.GetHashCode() ^ Visible.GetHashCode();
}
