/*
 * Builds the cell values of a drill table, with one row per group of board holes and one list of
 * cells per visible column. GetFillingColumns makes an empty list for each visible column.
 * FillRows walks the hole groups, asks the caller for each group's drill symbol, and has FillRow
 * append one value to every column list. For each ordinary column, GetRowValue uses
 * uniquePredicate to test whether every hole agrees with the first one. If they all agree, the
 * matching getValuePredicate formatter renders the first hole's value; otherwise the cell is
 * "(Mixed)". Lengths and angles are turned into text by converters that the caller supplies.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CounterHoleDirection = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.CounterHoleDirection;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;

public static class DrillTableHelper
{
    /// <summary>
    /// Threshold for the numeric columns in uniquePredicate: two holes differ when the
    /// RoundedLenght of their absolute difference is above it, or at or above it for HoleSize.
    /// </summary>
    private const double Tolerance = 2.47e-322;

    /// <summary>
    /// Cell value used when the holes of one group disagree in a column.
    /// </summary>
    private const string Mixed = "(Mixed)";

    /// <summary>
    /// For each column, a test that returns true when two holes would show different values in that
    /// column. GetRowValue shows the shared value only when no hole in the group differs from the
    /// first. Columns missing here, such as DrillSymbol, get a null cell from GetRowValue.
    /// </summary>
    private static Dictionary<DrillTableColumn, Func<LayerStackBoardHole, LayerStackBoardHole, bool>> uniquePredicate = new()
    {
        { DrillTableColumn.CountHoles, (hole, boardHole) => false},
        { DrillTableColumn.HoleSize, (hole, boardHole) => HoleGroupingKey.RoundedLenght(Math.Abs(hole.HoleSize - boardHole.HoleSize)) >= Tolerance},
        { DrillTableColumn.Plated, (hole, boardHole) => hole.Plated != boardHole.Plated},
        { DrillTableColumn.HoleType, (hole, boardHole) => hole.StateHoleType != boardHole.StateHoleType},
        { DrillTableColumn.DrillLayerPair, IsHoleLayerPairDifferent},
        { DrillTableColumn.PadShape, (hole, boardHole) => hole.TopShape != boardHole.TopShape || hole.BottomShape != boardHole.BottomShape},
        { DrillTableColumn.ViaPad, (hole, boardHole) => hole.HoleType != boardHole.HoleType},
        { DrillTableColumn.Template, (hole, boardHole) => hole.Template != boardHole.Template},
        { DrillTableColumn.Description, (hole, boardHole) => hole.Description != boardHole.Description},
        { DrillTableColumn.HoleTolerance, (hole, boardHole) => HoleGroupingKey.RoundedLenght(Math.Abs(hole.PlusTolerance - boardHole.PlusTolerance)) > Tolerance || HoleGroupingKey.RoundedLenght(Math.Abs(hole.MinusTolerance - boardHole.MinusTolerance)) > Tolerance},
        { DrillTableColumn.HoleLength, (hole, boardHole) => HoleGroupingKey.RoundedLenght(Math.Abs(hole.Lenght - boardHole.Lenght)) > Tolerance},
        { DrillTableColumn.Angle, (hole, boardHole) => HoleGroupingKey.RoundedLenght(Math.Abs(hole.Angle - boardHole.Angle)) > Tolerance},
        { DrillTableColumn.Depth, (hole, boardHole) => HoleGroupingKey.RoundedLenght(Math.Abs(hole.Depth - boardHole.Depth)) > Tolerance},
        { DrillTableColumn.ViaStructureType, (hole, boardHole) => hole.ViaStructureType != boardHole.ViaStructureType || hole.ViaStructureSide != boardHole.ViaStructureSide},
        { DrillTableColumn.ViaStructureDescription, (hole, boardHole) => hole.ViaStructureType != boardHole.ViaStructureType || hole.ViaStructureSide != boardHole.ViaStructureSide},
    };

    /// <summary>
    /// Whether to display only pads or vias or both
    /// </summary>
    [DefaultValueAttribute(PadsVias.Pads)]
    public enum PadsVias
    {
        [Description("Pads")]
        Pads = 1,
        [Description("Vias")]
        Vias = 2,
        [Description("All")]
        All = 3
    }

    /// <summary>
    /// Formatter for each column, applied to the first hole of a group. GetRowValue indexes this
    /// dictionary whenever uniquePredicate has the column, so both must hold the same keys or a
    /// KeyNotFoundException follows. The group argument is read only by CountHoles, whose predicate
    /// never reports a difference, so its cell is always the group size as an int.
    /// </summary>
    private static Dictionary<DrillTableColumn, Func<LayerStackBoardHole, Func<double, string>, LayerStackBoardHole[], object?>> getValuePredicate = new()
    {
        { DrillTableColumn.CountHoles, (hole, converter, holeGroup) => holeGroup.Length},
        { DrillTableColumn.HoleSize, (hole, converter, holeGroup) => GetHoleSizeString(hole, converter)},
        { DrillTableColumn.Plated, (hole, converter, holeGroup) => GetHolePlatedString(hole)},
        { DrillTableColumn.HoleType, (hole, converter, holeGroup) => GetExtendedHoleTypeString(hole.StateHoleType)},
        { DrillTableColumn.DrillLayerPair, (hole, converter, holeGroup) => GetDrillLayerPairString(hole)},
        { DrillTableColumn.PadShape, (hole, converter, holeGroup) => GetPadShapeString(hole)},
        { DrillTableColumn.ViaPad, (hole, converter, holeGroup) => GetViaPadString(hole)},
        { DrillTableColumn.Template, (hole, converter, holeGroup) => hole.Template},
        { DrillTableColumn.Description, (hole, converter, holeGroup) => hole.Description},
        { DrillTableColumn.HoleTolerance, (hole, converter, holeGroup) => GetHoleToleranceString(hole, converter)},
        { DrillTableColumn.HoleLength, (hole, converter, holeGroup) => GetLayerLengthString(hole, converter)},
        { DrillTableColumn.Angle, (hole, converter, holeGroup) => GetAngleString(hole, converter)},
        { DrillTableColumn.Depth, (hole, converter, holeGroup) => GetDepthString(hole, converter)},
        { DrillTableColumn.ViaStructureType, (hole, converter, holeGroup) => GetHoleStructureString(hole)},
        { DrillTableColumn.ViaStructureDescription, (hole, converter, holeGroup) => GetHoleStructureDescription(hole)},
    };

    /// <summary>
    /// Keeps the order of columnQueue and drops hidden columns, pairing each visible column with a
    /// new empty list. The query is deferred: each enumeration creates fresh lists, so callers turn
    /// it into the List that FillRows needs before filling it.
    /// </summary>
    public static IEnumerable<Tuple<DrillTableColumn, List<object?>>> GetFillingColumns(IEnumerable<DrillTableColumn> columnQueue, Func<DrillTableColumn, bool> isVisibility)
    {
        return columnQueue.Where(isVisibility).Select((column => Tuple.Create(column, new List<object?>())));
    }

    /// <summary>
    /// Group Item1 is the group index passed to getAssignedCode, and Item2 holds the holes. Every
    /// list in result receives one cell per non-empty group, so the lists stay aligned as table
    /// columns.
    /// </summary>
    public static int FillRows(Tuple<int, LayerStackBoardHole[]>[] holeGroups,
        List<Tuple<DrillTableColumn, List<object?>>> result, Func<int, DrillSymbolData> getAssignedCode,
        Func<double, bool, string> dimensionToStringFunc)
    {
        int rowNumber = 0;

        foreach (var holeGroup in holeGroups)
        {
            var symbol = getAssignedCode(holeGroup.Item1);
            FillRow(holeGroup.Item2, holeGroup.Item1, symbol.SymbolCode, symbol.TableSymbolSize, symbol.ViewSymbolSize, result, dimensionToStringFunc);
            // Counts every group, including an empty one for which FillRow adds no cells, so the
            // return value equals holeGroups.Length.
            rowNumber++;
        }

        return rowNumber;
    }

    /// <summary>
    /// Layer-pair comparison used for the DrillLayerPair column. A counter hole and a normal hole
    /// always differ. Two counter holes are compared only by direction and ignore their layer
    /// names. Two normal holes must match in top layer, bottom layer and ViaType, which are the
    /// same fields GetDrillLayerPairString prints.
    /// </summary>
    private static bool IsHoleLayerPairDifferent(LayerStackBoardHole one, LayerStackBoardHole two)
    {
        if (one.IsCounterHole() != two.IsCounterHole())
        {
            return true;
        }

        if (one.IsCounterHole())
        {
            return one.CounterHoleDirection != two.CounterHoleDirection;
        }

        return one.TopLayerName != two.TopLayerName || one.BottomLayerName != two.BottomLayerName || one.ViaType != two.ViaType;
    }

    /// <summary>
    /// Returns null for columns without a predicate, such as DrillSymbol. Example: in a group of
    /// three holes where one is non-plated, the Plated predicate fires for that hole, so the cell
    /// is "(Mixed)". FillRow only calls this with non-empty groups.
    /// </summary>
    public static object? GetRowValue(LayerStackBoardHole[] holeGroup, DrillTableColumn column, Func<double, string> dimensionConverter)
    {
        var firstHole = holeGroup.FirstOrDefault();

        if (uniquePredicate.ContainsKey(column))
        {
            // Comparing the first hole with itself is harmless, because every predicate returns
            // false for identical inputs.
            var isUnique = !holeGroup.Any(h => uniquePredicate[column](firstHole, h));
            if (isUnique)
            {
                return getValuePredicate[column](firstHole, dimensionConverter, holeGroup);
            }

            return Mixed;
        }

        return null;
    }

    private static void FillRow(LayerStackBoardHole[] holeGroup, int groupIndex, int assignedCode, double tableSize, double viewSize,
        List<Tuple<DrillTableColumn, List<object?>>> result, Func<double, bool, string> dimensionToStringFunc)
    {
        if (holeGroup.Length == 0)
        {
            return;
        }

        foreach (var columnTuple in result)
        {
            // The drill symbol cell is built from the caller's symbol data and not from hole
            // properties.
            if (columnTuple.Item1 == DrillTableColumn.DrillSymbol)
            {
                columnTuple.Item2.Add(new DrillSymbolData(groupIndex, assignedCode, tableSize, viewSize));

                continue;
            }

            // The two-argument formatter is narrowed to one argument, and its flag is true only
            // for the Angle column.
            columnTuple.Item2.Add(GetRowValue(holeGroup, columnTuple.Item1, x => dimensionToStringFunc(x, columnTuple.Item1 == DrillTableColumn.Angle)));
        }
    }

    /// <summary>
    /// Counter holes get a null, blank cell. Any HoleType other than Via is shown as "Pad".
    /// </summary>
    private static string? GetViaPadString(LayerStackBoardHole hole)
    {
        if (hole.IsCounterHole())
        {
            return null;
        }

        return hole.HoleType == DrawingBoardHoleType.Via ? "Via" : "Pad";
    }

    /// <summary>
    /// Any other hole type, including one added later to the enum, is shown as "Round".
    /// </summary>
    private static string GetExtendedHoleTypeString(PCB.TExtendedHoleType stateHoleType)
    {
        switch (stateHoleType)
        {
            case PCB.TExtendedHoleType.eRoundHole:
                return "Round";
            case PCB.TExtendedHoleType.eSquareHole:
                return "Square";
            case PCB.TExtendedHoleType.eSlotHole:
                return "Slot";
            default:
                return "Round";
        }
    }

    /// <summary>
    /// Returns "*" when the top and bottom pad shapes differ. An unlisted shape gives an empty
    /// string, not null.
    /// </summary>
    private static string? GetPadShapeString(LayerStackBoardHole hole)
    {
        var topShape = hole.TopShape;
        var botShape = hole.BottomShape;

        if (topShape != botShape)
        {
            return "*";
        }

        switch (topShape)
        {
            case PCB.TShape.eRounded:
                return "Rounded";
            case PCB.TShape.eRectangular:
                return "Rectangular";
            case PCB.TShape.eOctagonal:
                return "Octagonal";
            case PCB.TShape.eCircleShape:
                return "Circle Shape";
            case PCB.TShape.eArcShape:
                return "Arc Shape";
            case PCB.TShape.eTerminator:
                return "Terminator";
            case PCB.TShape.eRoundRectShape:
                return "Round Rect Shape";
            case PCB.TShape.eRotatedRectShape:
                return "Rotated Rect Shape";
            case PCB.TShape.eRoundedRectangular:
                return "Rounded Rectangular";
            default:
                return "";
        }
    }

    /// <summary>
    /// Example: a MicroVia from "L1" to "L2" gives "[UVIA] L1 - L2". Counter holes show only their
    /// direction, which matches IsHoleLayerPairDifferent.
    /// </summary>
    public static string GetDrillLayerPairString(LayerStackBoardHole hole)
    {
        if (hole.IsCounterHole())
        {
            return hole.CounterHoleDirection == CounterHoleDirection.FromBottomToTop ? "Counterholes Bottom" : "Counterholes Top";
        }

        switch (hole.ViaType)
        {
            case PCB.TViaType.BackdrillHole:
                return "[BD] " + hole.TopLayerName + " - " + hole.BottomLayerName;
            case PCB.TViaType.MicroVia:
                return "[UVIA] " + hole.TopLayerName + " - " + hole.BottomLayerName;
            case PCB.TViaType.SkipVia:
                return "[SKIP] " + hole.TopLayerName + " - " + hole.BottomLayerName;
            default:
                return hole.TopLayerName + " - " + hole.BottomLayerName;
        }
    }

    private static string GetHolePlatedString(LayerStackBoardHole hole)
    {
        // When Constants.SupportGost is set, the values are Russian words instead of the English
        // ones below.
        if (Constants.SupportGost)
        {
            if (!hole.Plated)
            {
                return "Нет";
            }

            return "Есть";
        }

        if (!hole.Plated)
        {
            return "Non-Plated";
        }

        return "Plated";
    }

    private static string? GetHoleSizeString(LayerStackBoardHole hole, Func<double, string> dimensionToStringFunc)
    {
        return dimensionToStringFunc(hole.HoleSize);
    }

    /// <summary>
    /// Only the tolerances that are defined are printed. Example: a plus tolerance of 0.1 and a
    /// minus tolerance of 0.05, with a converter giving "0.1" and "0.05", yields "+0.1/-0.05".
    /// Equal values collapse to the "+/" form, such as "+/-0.1". When neither is defined the result
    /// is an empty string.
    /// </summary>
    private static string GetHoleToleranceString(LayerStackBoardHole hole, Func<double, string> dimensionToStringFunc)
    {
        var plusTol = hole.PlusTolerance;
        var strPlus = hole.PlusToleranceDefined ? "+" + dimensionToStringFunc(plusTol) : string.Empty;
        var minusTol = hole.MinusTolerance;
        var strMinus = hole.MinusToleranceDefined ? "-" + dimensionToStringFunc(minusTol) : string.Empty;

        if (hole.PlusToleranceDefined)
        {
            if (hole.MinusToleranceDefined)
            {
                // Values whose difference is below this bound count as equal and use the combined
                // form.
                if (Math.Abs(plusTol - minusTol) < 4.94e-322)
                {
                    return $"+/{strMinus}";
                }
                else
                {
                    return $"{strPlus}/{strMinus}";
                }
            }

            return $"{strPlus}";
        }

        if (hole.MinusToleranceDefined)
        {
            return $"{strMinus}";
        }

        return string.Empty;
    }

    /// <summary>
    /// A length of exactly zero gives a null, blank cell; any other value is passed through the
    /// converter.
    /// </summary>
    static string? GetLayerLengthString(LayerStackBoardHole hole, Func<double, string> dimensionToStringFunc)
    {
        if (hole.Lenght == 0)
        {
            return null;
        }

        return dimensionToStringFunc(hole.Lenght);
    }

    private static string? GetAngleString(LayerStackBoardHole hole, Func<double, string> dimensionToStringFunc)
    {
        // A null hole is also treated as zero here, giving a blank cell.
        if ((hole?.Angle ?? 0) == 0)
        {
            return null;
        }

        return dimensionToStringFunc(hole.Angle);
    }

    /// <summary>
    /// A depth of exactly zero leaves the cell blank.
    /// </summary>
    private static string? GetDepthString(LayerStackBoardHole hole, Func<double, string> dimensionToStringFunc)
    {
        if (hole.Depth == 0)
        {
            return null;
        }

        return dimensionToStringFunc(hole.Depth);
    }

    private static string? GetHoleStructureString(LayerStackBoardHole hole)
    {
        return hole.ViaStructureType.GetName();
    }

    /// <summary>
    /// Passes the side together with the type. This matches uniquePredicate, which compares both
    /// fields for the ViaStructureType and ViaStructureDescription columns.
    /// </summary>
    private static string? GetHoleStructureDescription(LayerStackBoardHole hole)
    {
        return hole.ViaStructureType.GetDescription(hole.ViaStructureSide);
    }
}
