/*
 * V1 vertical alignment Top, Center and Bottom, matching the contract VerticalAlignment by number.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
public enum VerticalAlignmentData
{
    Top,
    Center,
    Bottom
}
