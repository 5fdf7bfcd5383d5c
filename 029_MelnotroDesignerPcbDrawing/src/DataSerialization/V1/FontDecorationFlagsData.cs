/*
 * Copies font decoration flags between the contract FontDecorationFlags and the V1 data enum bit
 * by bit rather than by casting. Each method starts from None and ORs in one flag for each of the
 * four decorations set in the input. Combinations therefore survive, and any bit other than those
 * four is dropped without error.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// [Flags] with one bit per decoration, from Bold 0x1 to Underline 0x8, lets a single value
    /// hold any combination; for example, Bold | Underline is 0x9.
    /// </summary>
    [Flags]
    public enum FontDecorationFlagsData
    {
        None = 0x0,
        Bold = 0x1,
        Italic = 0x2,
        StrikeOut = 0x4,
        Underline = 0x8
    }

    internal static class FontDecorationFlagsDataConverter
    {
        public static FontDecorationFlagsData FromObject(FontDecorationFlags obj)
        {
            FontDecorationFlagsData data = FontDecorationFlagsData.None;

            if ((obj & FontDecorationFlags.Bold) != 0)
            {
                data |= FontDecorationFlagsData.Bold;
            }

            if ((obj & FontDecorationFlags.Italic) != 0)
            {
                data |= FontDecorationFlagsData.Italic;
            }

            if ((obj & FontDecorationFlags.StrikeOut) != 0)
            {
                data |= FontDecorationFlagsData.StrikeOut;
            }

            if ((obj & FontDecorationFlags.Underline) != 0)
            {
                data |= FontDecorationFlagsData.Underline;
            }

            return data;
        }

        /// <summary>
        /// For example, data 0x9 sets Bold and Underline in the result, and data 0x10 yields
        /// FontDecorationFlags.None.
        /// </summary>
        public static FontDecorationFlags ToObject(FontDecorationFlagsData data)
        {
            FontDecorationFlags obj = FontDecorationFlags.None;

            if ((data & FontDecorationFlagsData.Bold) != 0)
            {
                obj |= FontDecorationFlags.Bold;
            }

            if ((data & FontDecorationFlagsData.Italic) != 0)
            {
                obj |= FontDecorationFlags.Italic;
            }

            if ((data & FontDecorationFlagsData.StrikeOut) != 0)
            {
                obj |= FontDecorationFlags.StrikeOut;
            }

            if ((data & FontDecorationFlagsData.Underline) != 0)
            {
                obj |= FontDecorationFlags.Underline;
            }

            return obj;
        }
    }
}
