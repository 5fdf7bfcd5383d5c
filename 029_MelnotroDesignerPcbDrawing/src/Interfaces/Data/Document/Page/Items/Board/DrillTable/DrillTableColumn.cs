/*
 * Columns a drill table can show, from drill symbol and hole count to via structure type and
 * description; DrillSymbol is the declared default and the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

[DefaultValue(DrillSymbol)]
public enum DrillTableColumn
{
    DrillSymbol,
    CountHoles,
    HoleSize,
    Plated,
    HoleType,
    DrillLayerPair,
    ViaPad,
    PadShape,
    Template,
    Description,
    HoleTolerance,
    HoleLength,
    Angle,
    Depth,
    ViaStructureType,
    ViaStructureDescription
}
