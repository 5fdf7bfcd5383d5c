/*
 * Lists the twelve V1 drill table column kinds, numbered 0 to 11 by declaration order, with
 * DrillSymbol first.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
public enum DrillTableColumnData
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
    HoleLength
}
