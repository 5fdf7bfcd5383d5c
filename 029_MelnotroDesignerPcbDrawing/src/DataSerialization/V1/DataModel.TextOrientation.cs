/*
 * V1 text orientation, matching the contract TextOrientation by member and by number.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum TextOrientationData
{
    Horizontal,
    AlongTheComponent
}
