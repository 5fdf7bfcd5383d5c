/*
 * V1 positioning mode for a board section view: Horizontal (0) or Vertical (1).
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum BoardSectionPositioningModeData
{
    Horizontal,
    Vertical
}
