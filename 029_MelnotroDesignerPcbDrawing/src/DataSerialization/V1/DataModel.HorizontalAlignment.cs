/*
 * V1 horizontal alignment: Left (0), Center (1) or Right (2).
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
public enum HorizontalAlignmentData
{
    Left,
    Center,
    Right
}
