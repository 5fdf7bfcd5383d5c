/*
 * V1 plating flags: All is Plated | NonPlated, value 3, and no member is 0.
 */
#region Using Directives

using System;
using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
[Flags]
public enum PlatedNonPlatedData
{
    Plated = 1 << 0,
    NonPlated = 1 << 1,
    All = Plated | NonPlated
}
