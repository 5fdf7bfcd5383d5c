/*
 * V1 font decoration bit flags: None is 0 and each style has its own bit, so Italic | Bold is 3.
 */
#region Using Directives

using System;
using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
[Flags]
public enum FontDecorationFlagsData
{
    None = 0,
    Italic = 1 << 0,
    Bold = 1 << 1,
    Underline = 1 << 2,
    StrikeOut = 1 << 3
}
