/*
 * Lists eight V1 board primitive kinds, from Arc to Via, numbered 0 to 7 in alphabetical
 * declaration order.
 */
#region Using Directives

using System.Drawing;
using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum BoardPrimitiveTypeData
{
    Arc,
    Fill,
    Pad,
    Poly,
    Region,
    Text,
    Track,
    Via
}
