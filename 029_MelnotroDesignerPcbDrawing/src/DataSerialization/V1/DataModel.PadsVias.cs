/*
 * V1 flags for pads, vias or both: All is Pads | Vias, value 3, and no member is 0.
 */
#region Using Directives

using System;
using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
[Flags]
public enum PadsViasData
{
    Pads = 1 << 0,
    Vias = 1 << 1,
    All = Pads | Vias
}
