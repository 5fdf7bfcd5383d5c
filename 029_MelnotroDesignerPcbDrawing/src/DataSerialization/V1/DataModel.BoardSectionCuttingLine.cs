/*
 * V1 display mode for a board section cutting line: Standard (0) or Alternative (1).
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum BoardSectionCuttingLineDisplayModeData
{
    Standard,
    Alternative
}
