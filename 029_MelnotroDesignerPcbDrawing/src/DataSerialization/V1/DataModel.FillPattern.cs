/*
 * V1 fill pattern: Solid (0), Ansi31 (1) or Ansi37 (2).
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
public enum FillPatternData
{
    Solid,
    Ansi31,
    Ansi37
}
