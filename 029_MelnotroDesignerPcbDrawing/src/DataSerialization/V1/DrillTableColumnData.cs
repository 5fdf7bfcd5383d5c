/*
 * Converts drill table column identifiers between the drill table contract enum and the V1 data
 * enum, using classic switch statements with one case per column. ToObject goes from data to
 * contract and ToData the other way; both are extension methods. Both throw NotSupportedException
 * for a value that is not one of the twelve named columns, so an unknown column fails the
 * conversion instead of being dropped or replaced.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Values 0 to 11 are assigned explicitly, so the integer for each column stays the same
    /// regardless of declaration order. A new column needs its own new number so that existing
    /// values keep their meaning.
    /// </summary>
    public enum DrillTableColumnData
    {
        DrillSymbol = 0,
        CountHoles = 1,
        HoleSize = 2,
        Plated = 3,
        HoleType = 4,
        DrillLayerPair = 5,
        ViaPad = 6,
        PadShape = 7,
        Template = 8,
        Description = 9,
        HoleTolerance = 10,
        HoleLength = 11,
    }

    public static class DrillTableColumnDataExtensions
    {
        /// <summary>
        /// A stored value of 12, for example, matches no case and reaches the default branch, which
        /// throws NotSupportedException.
        /// </summary>
        public static DrillTableColumn ToObject(this DrillTableColumnData data)
        {
            switch (data)
            {
                case DrillTableColumnData.DrillSymbol: return DrillTableColumn.DrillSymbol;
                case DrillTableColumnData.CountHoles: return DrillTableColumn.CountHoles;
                case DrillTableColumnData.HoleSize: return DrillTableColumn.HoleSize;
                case DrillTableColumnData.Plated: return DrillTableColumn.Plated;
                case DrillTableColumnData.HoleType: return DrillTableColumn.HoleType;
                case DrillTableColumnData.DrillLayerPair: return DrillTableColumn.DrillLayerPair;
                case DrillTableColumnData.ViaPad: return DrillTableColumn.ViaPad;
                case DrillTableColumnData.PadShape: return DrillTableColumn.PadShape;
                case DrillTableColumnData.Template: return DrillTableColumn.Template;
                case DrillTableColumnData.Description: return DrillTableColumn.Description;
                case DrillTableColumnData.HoleTolerance: return DrillTableColumn.HoleTolerance;
                case DrillTableColumnData.HoleLength: return DrillTableColumn.HoleLength;
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Each case returns directly, so no fall-through is possible. A contract column missing
        /// from this list throws instead of being written with a wrong number.
        /// </summary>
        public static DrillTableColumnData ToData(this DrillTableColumn obj)
        {
            switch (obj)
            {
                case DrillTableColumn.DrillSymbol: return DrillTableColumnData.DrillSymbol;
                case DrillTableColumn.CountHoles: return DrillTableColumnData.CountHoles;
                case DrillTableColumn.HoleSize: return DrillTableColumnData.HoleSize;
                case DrillTableColumn.Plated: return DrillTableColumnData.Plated;
                case DrillTableColumn.HoleType: return DrillTableColumnData.HoleType;
                case DrillTableColumn.DrillLayerPair: return DrillTableColumnData.DrillLayerPair;
                case DrillTableColumn.ViaPad: return DrillTableColumnData.ViaPad;
                case DrillTableColumn.PadShape: return DrillTableColumnData.PadShape;
                case DrillTableColumn.Template: return DrillTableColumnData.Template;
                case DrillTableColumn.Description: return DrillTableColumnData.Description;
                case DrillTableColumn.HoleTolerance: return DrillTableColumnData.HoleTolerance;
                case DrillTableColumn.HoleLength: return DrillTableColumnData.HoleLength;
                default: throw new NotSupportedException();
            }
        }
    }
}
