/*
 * Unpacks an integer color in machine byte order: the lowest byte becomes red, the next green, the
 * third blue, and the top byte is dropped.
 */
using System;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

internal static class SchColorConverter
{
    internal static Color ToInternal(int value)
    {
        var bytes = BitConverter.GetBytes(value);
        return Color.FromRgb(bytes[0], bytes[1], bytes[2]);
    }
}
