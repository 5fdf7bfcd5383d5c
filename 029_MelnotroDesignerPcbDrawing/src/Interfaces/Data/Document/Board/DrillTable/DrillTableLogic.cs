using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;

/// <summary>
/// The holes retrieved for a board's drill table and drill views, with the counter holes.
/// </summary>
public class DrillTableInformation
{
    public DrillTableInformation(IEnumerable<LayerStackBoardHole> holes)
    {
        Holes = holes ?? Enumerable.Empty<LayerStackBoardHole>();
    }

    public IEnumerable<LayerStackBoardHole> Holes { get; set; }

    public IEnumerable<CounterHole> CounterHoles { get; set; }

    /// <summary>
    /// The hole groups (position, holes) ordered by the sort columns in turn, each ascending or,
    /// when its flag is set, descending; groups that compare equal keep their order.
    /// </summary>
    public static IEnumerable<Tuple<int, LayerStackBoardHole[]>> GetOrderedGroups(
        IEnumerable<Tuple<int, LayerStackBoardHole[]>> groups, IEnumerable<KeyValuePair<DrillTableColumn, bool>> sortColumns)
    {
        IOrderedEnumerable<Tuple<int, LayerStackBoardHole[]>> ordered = null;
        var list = groups.ToList();
        foreach (var column in sortColumns)
        {
            var key = column.Key;
            Func<Tuple<int, LayerStackBoardHole[]>, IComparable> sortKey = g => SortKey(g, key);
            if (ordered == null)
                ordered = column.Value ? list.OrderByDescending(sortKey) : list.OrderBy(sortKey);
            else
                ordered = column.Value ? ordered.ThenByDescending(sortKey) : ordered.ThenBy(sortKey);
        }
        return ordered ?? (IEnumerable<Tuple<int, LayerStackBoardHole[]>>)list;
    }

    /// <summary>
    /// Sizes, lengths and angles compare as numbers (of the group's first hole), the symbol by
    /// group position, the count by the number of holes, other columns by their table text.
    /// </summary>
    private static IComparable SortKey(Tuple<int, LayerStackBoardHole[]> group, DrillTableColumn column)
    {
        var holes = group.Item2;
        var first = holes.FirstOrDefault();
        switch (column)
        {
            case DrillTableColumn.DrillSymbol: return group.Item1;
            case DrillTableColumn.CountHoles: return holes.Length;
            case DrillTableColumn.HoleSize: return first?.HoleSize ?? 0;
            case DrillTableColumn.HoleTolerance: return first?.PlusTolerance ?? 0;
            case DrillTableColumn.HoleLength: return first?.Lenght ?? 0;
            case DrillTableColumn.Angle: return first?.Angle ?? 0;
            case DrillTableColumn.Depth: return first?.Depth ?? 0;
            default:
                return DrillTableHelper.GetRowValue(holes, column, v => v.ToString(System.Globalization.CultureInfo.InvariantCulture))?.ToString() ?? "";
        }
    }
}

/// <summary>
/// How holes are grouped into drill table rows (the columns whose values must match) and which
/// drill symbol each row (by its position) gets, with the symbol styles and default sizes.
/// </summary>
public class DrillTableLogic
{
    public static readonly double DefaultSymbolSize = MeasurementUnitsConverter.MmsToPoints(2);

    private readonly Dictionary<int, DrillSymbolData> assignedSymbols = new();

    /// <summary>
    /// Symbol codes the PCB gives the first hole of each group, by group position; filled by
    /// <see cref="GetGroupedHoles"/> while symbols follow the PCB.
    /// </summary>
    private Dictionary<int, int> pcbCodes = new();

    public HashSet<DrillTableColumn> Grouping { get; set; } = new HashSet<DrillTableColumn>
    {
        DrillTableColumn.HoleSize, DrillTableColumn.Plated, DrillTableColumn.HoleType, DrillTableColumn.DrillLayerPair
    };

    public IEnumerable<DrillSymbolData> AssignedSymbols
    {
        get => assignedSymbols.Values.OrderBy(s => s.Position).ToArray();
        set
        {
            assignedSymbols.Clear();
            foreach (var symbol in value ?? Enumerable.Empty<DrillSymbolData>())
                assignedSymbols[symbol.Position] = symbol;
        }
    }

    public LineStyle SymbolLineStyle { get; set; } = new LineStyle { Color = Colors.Black };

    public FontStyle SymbolFontStyle { get; set; } = new FontStyle();

    /// <summary>
    /// Symbols are taken from the PCB's hole symbols instead of the assignments.
    /// </summary>
    public bool SyncSymbolsWithPcb { get; set; }

    public double DefaultSymbolTableSize { get; set; } = DefaultSymbolSize;

    public double DefaultSymbolViewSize { get; set; } = DefaultSymbolSize;

    /// <summary>
    /// The symbols on board views have their own size instead of the table's.
    /// </summary>
    public bool SymbolSizeUnlocked { get; set; }

    public void SetGrouping(DrillTableColumn column, bool grouped)
    {
        if (grouped)
            Grouping.Add(column);
        else
            Grouping.Remove(column);
    }

    /// <summary>
    /// Groups the holes whose values match in every grouping column, ordered by hole size (then
    /// plating and hole type). A group's place in this order is the position its symbol is
    /// assigned to, so the order is the same for every caller; the flag does not change it.
    /// </summary>
    public IEnumerable<IGrouping<HoleGroupingKey, LayerStackBoardHole>> GetGroupedHoles(IEnumerable<LayerStackBoardHole> holes, bool sorted = true)
    {
        var grouping = Grouping.ToArray();
        var result = (holes ?? Enumerable.Empty<LayerStackBoardHole>())
            .GroupBy(h => new HoleGroupingKey(h, grouping))
            .OrderBy(g => HoleGroupingKey.RoundedLenght(g.First().HoleSize))
            .ThenBy(g => g.First().Plated ? 0 : 1)
            .ThenBy(g => g.First().StateHoleType)
            .ToList();

        if (SyncSymbolsWithPcb)
        {
            pcbCodes = new Dictionary<int, int>();
            for (var i = 0; i < result.Count; i++)
            {
                var preferred = result[i].First().PreferredDrillSymbolCode;
                var code = preferred.HasValue ? DrillSymbolCodeTranslator.ToInternal(preferred.Value) : null;
                if (code.HasValue)
                    pcbCodes[i] = code.Value;
            }
        }
        return result;
    }

    /// <summary>
    /// The symbol of the row at the position: the PCB's symbol while symbols follow the PCB, else
    /// the assigned one, else the next code no assignment and no earlier free position uses, with
    /// the default sizes.
    /// </summary>
    public DrillSymbolData GetAssignedSymbol(int position)
    {
        if (SyncSymbolsWithPcb && pcbCodes.TryGetValue(position, out var pcbCode))
            return new DrillSymbolData(position, pcbCode, DefaultSymbolTableSize, DefaultSymbolViewSize);

        if (assignedSymbols.TryGetValue(position, out var symbol))
            return symbol;

        var busy = new HashSet<int>(assignedSymbols.Values.Select(s => s.SymbolCode));
        var code = 0;
        for (var i = 0; i <= position; i++)
        {
            if (assignedSymbols.ContainsKey(i))
                continue;
            while (busy.Contains(code))
                code++;
            if (i == position)
                break;
            busy.Add(code);
        }
        return new DrillSymbolData(position, code, DefaultSymbolTableSize, DefaultSymbolViewSize);
    }

    public void SetAssignedSymbol(DrillSymbolData symbol) => assignedSymbols[symbol.Position] = symbol;

    public void ResetAssignedSymbols() => assignedSymbols.Clear();

    public bool IsAssignedPosition(int position) => assignedSymbols.ContainsKey(position);

    public bool IsBusyCode(int code) => assignedSymbols.Values.Any(s => s.SymbolCode == code);

    public DrillTableLogic Clone()
    {
        return new DrillTableLogic
        {
            Grouping = new HashSet<DrillTableColumn>(Grouping),
            AssignedSymbols = AssignedSymbols,
            SymbolLineStyle = SymbolLineStyle?.Clone(),
            SymbolFontStyle = SymbolFontStyle?.Clone(),
            SyncSymbolsWithPcb = SyncSymbolsWithPcb,
            DefaultSymbolTableSize = DefaultSymbolTableSize,
            DefaultSymbolViewSize = DefaultSymbolViewSize,
            SymbolSizeUnlocked = SymbolSizeUnlocked,
            pcbCodes = new Dictionary<int, int>(pcbCodes),
        };
    }
}

/// <summary>
/// The values of a hole in the grouping columns; holes with equal keys share a drill table row.
/// Lengths are compared rounded.
/// </summary>
public class HoleGroupingKey : IEquatable<HoleGroupingKey>
{
    private readonly object[] values;

    public HoleGroupingKey(LayerStackBoardHole hole, IEnumerable<DrillTableColumn> grouping)
    {
        Hole = hole;
        values = grouping.Distinct().OrderBy(c => c).SelectMany(c => GetValues(hole, c)).ToArray();
    }

    /// <summary>
    /// The hole the key was taken from.
    /// </summary>
    public LayerStackBoardHole Hole { get; }

    /// <summary>
    /// Rounds a length to 1e-4 so that values differing by noise compare equal.
    /// </summary>
    public static double RoundedLenght(double value) => Math.Round(value, 4);

    private static IEnumerable<object> GetValues(LayerStackBoardHole hole, DrillTableColumn column)
    {
        switch (column)
        {
            case DrillTableColumn.HoleSize:
                return new object[] { column, RoundedLenght(hole.HoleSize) };
            case DrillTableColumn.Plated:
                return new object[] { column, hole.Plated };
            case DrillTableColumn.HoleType:
                return new object[] { column, hole.StateHoleType };
            case DrillTableColumn.DrillLayerPair:
                return hole.IsCounterHole()
                    ? new object[] { column, true, hole.CounterHoleDirection }
                    : new object[] { column, false, hole.TopLayerName, hole.BottomLayerName, hole.ViaType };
            case DrillTableColumn.PadShape:
                return new object[] { column, hole.TopShape, hole.BottomShape };
            case DrillTableColumn.ViaPad:
                return new object[] { column, hole.HoleType };
            case DrillTableColumn.Template:
                return new object[] { column, hole.Template };
            case DrillTableColumn.Description:
                return new object[] { column, hole.Description };
            case DrillTableColumn.HoleTolerance:
                return new object[] { column, RoundedLenght(hole.PlusTolerance), RoundedLenght(hole.MinusTolerance) };
            case DrillTableColumn.HoleLength:
                return new object[] { column, RoundedLenght(hole.Lenght) };
            case DrillTableColumn.Angle:
                return new object[] { column, RoundedLenght(hole.Angle) };
            case DrillTableColumn.Depth:
                return new object[] { column, RoundedLenght(hole.Depth) };
            case DrillTableColumn.ViaStructureType:
            case DrillTableColumn.ViaStructureDescription:
                return new object[] { column, hole.ViaStructureType, hole.ViaStructureSide };
            default:
                return Enumerable.Empty<object>();
        }
    }

    public bool Equals(HoleGroupingKey other) => other != null && values.SequenceEqual(other.values);

    public override bool Equals(object obj) => Equals(obj as HoleGroupingKey);

    public override int GetHashCode()
    {
        unchecked
        {
            var hash = 17;
            foreach (var value in values)
                hash = hash * 31 + (value?.GetHashCode() ?? 0);
            return hash;
        }
    }
}
