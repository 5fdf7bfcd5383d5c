/*
 * Holds three V1 enums for board fabrication views: the drawing mode (Full or Simplified), the
 * polygon fill mode (Filled, Hatched or Outline) and the side (Top or Bottom).
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum BoardFabricationViewDrawingModeData
{
    Full,
    Simplified
}

[ObsoleteV19]
internal enum BoardFabricationViewPolygonFillModeData
{
    Filled,
    Hatched,
    Outline
}

[ObsoleteV19]
internal enum BoardFabricationViewSideData
{
    Top,
    Bottom
}
